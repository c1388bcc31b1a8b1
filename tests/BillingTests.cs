/*
 * Checks that a remove_ads purchase from the menu prints that it is unpaid and saves nothing, and
 * that once the store is set to paid it saves CAN_SHOW_ADS as 1.
 */
using Xunit;

public class BillingTests
{
	[Fact]
	public void UnpaidPurchaseGrantsNothingAndAPaidOneSetsCanShowAds()
	{
		Play.Start("Menu");
		Play.Run("wait 0.1", "click MenuManager Buy remove_ads");
		Assert.True(Play.Printed("purchase remove_ads: not paid"));
		Assert.False(UnityEngine.PlayerPrefs.HasKey("CAN_SHOW_ADS"));

		Billing.Store.SetPaid(true);
		Play.Run("click MenuManager Buy remove_ads");
		Assert.Equal(1, Play.Pref("CAN_SHOW_ADS"));
	}
}
