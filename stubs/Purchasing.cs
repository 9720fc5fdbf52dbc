// Stand-in for the in-app purchasing service (UnityEngine.Purchasing): a billing service is not
// rebuilt, and there is no payment here, so every purchase is answered as unpaid.
namespace UnityEngine.Purchasing
{
	/// <summary>
	/// What the store calls when a purchase ends.
	/// </summary>
	public interface IStoreListener
	{
		void OnPurchaseCompleted(string productId);
		void OnPurchaseFailed(string productId, string reason);
	}

	public static class Store
	{
		public static void InitiatePurchase(string productId, IStoreListener listener)
		{
			Debug.Log("Store: purchase of " + productId + " asked");
			listener.OnPurchaseFailed(productId, "unpaid");
		}
	}
}
