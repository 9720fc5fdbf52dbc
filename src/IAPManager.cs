using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Buys support charges through the store. A completed purchase hands them to the game with
/// SupportBought; a failed one is only logged and changes nothing.
/// </summary>
public class IAPManager : MonoBehaviour, IStoreListener
{
	public const string SupportProduct = "support_faction";

	public XmlRead game;

	public void BuySupportFaction()
	{
		Store.InitiatePurchase(SupportProduct, this);
	}

	public void OnPurchaseCompleted(string productId)
	{
		game.SupportBought();
	}

	public void OnPurchaseFailed(string productId, string reason)
	{
		Debug.Log("Purchase of " + productId + " failed: " + reason);
	}
}
