/*
 * Checks that ad events dispatched through the AdMob controller change the menu's
 * interstitial-ready flag, and that a purchase request is shown on the phone and resolved.
 */
using System.Reflection;
using Xunit;

public class AdEventTests : GameTest
{
	[Fact]
	public void InterstitialEventsAndAnInAppRequestReachTheMenusHandlers()
	{
		Do("wait 2");
		MenuClick menu = Find("Start").GetComponent<MenuClick>();
		// The flag is private, so it is read by reflection, with its name spelled as in MenuClick.
		FieldInfo ready = typeof(MenuClick).GetField("IsInterstisialsAdReady", BindingFlags.Instance | BindingFlags.NonPublic);
		AndroidAdMobController.instance.dispatch("on_interstitial_ad_loaded");
		Assert.True((bool)ready.GetValue(menu));
		AndroidAdMobController.instance.dispatch("on_interstitial_ad_opened");
		Assert.False((bool)ready.GetValue(menu));
		Assert.DoesNotContain("In App Request", Output);
		AndroidAdMobController.instance.dispatch("on_ad_purchase_request", "coins");
		Assert.Contains("phone: message \"In App Request\": In App Request for product Id: coins received", Output);
		Assert.Contains("ads: in-app resolution RESOLUTION_SUCCESS", Output);
	}
}
