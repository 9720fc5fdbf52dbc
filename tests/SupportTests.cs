/*
 * Covers support charges, which the popup shows as "Bribes Left". It checks the popup, spending a
 * charge on the scores, refusing a purchase with no charge left, the store callback that adds
 * charges, and the click sound.
 */
using Xunit;

public class SupportTests
{
	[Fact]
	public void BuySupport_SpendsACharge_RaisingTheSixScoresBy5_AndNothingWithoutOne()
	{
		UnityHost host = Play.Candidate();
		host.Step("BuySupportPopup");
		Assert.True(host.game.BuyPopup.activeSelf);
		Assert.Equal("Bribes Left: 1", host.game.BuyPopup.transform.FindChild("Panel").FindChild("SupportLeftText").GetComponent<UnityEngine.UI.Text>().text);

		// The host starts with one charge, so this purchase spends it, closes the popup and starts
		// the first text animation.
		host.Step("BuySupport");

		Assert.Equal(new[] { "15", "10", "5", "10", "15", "35" }, host.Scene1Scores());
		Assert.Equal(0, host.Svd().buysupportnumber);
		Assert.False(host.game.BuyPopup.activeSelf);
		Assert.True(host.game.textAnim1.activeSelf);
		host.Step("wait:1.5");
		Assert.False(host.game.textAnim6.activeSelf);

		// No charge is left now, so the scores must stay exactly as they were after the first
		// purchase.
		host.Step("BuySupport");
		Assert.Equal(new[] { 15, 10, 5, 10, 15, 35 }, host.Svd().Scores());
	}

	[Fact]
	public void WithNoChargeLeft_TheStoreRefusesThePurchase_AndACompletedOneAddsFive()
	{
		UnityHost host = Play.Candidate();
		// BuySupport spends the only charge first, so the popup then refuses to open.
		host.Steps("BuySupport", "BuySupportPopup");

		Assert.Equal(0, host.Svd().buysupportnumber);
		Assert.False(host.game.BuyPopup.activeSelf);

		// A completed store purchase of the support product takes the count from 0 to 5.
		host.game.iapmanage.OnPurchaseCompleted(IAPManager.SupportProduct);
		Assert.Equal(5, host.Svd().buysupportnumber);
	}

	[Fact]
	public void PlayButtonSound_PlaysTheClick()
	{
		UnityHost host = Play.Start();
		host.Step("PlayButtonSound");
		Assert.Equal(new[] { host.game.buttonClick1 }, host.game.audio1.played);
	}
}
