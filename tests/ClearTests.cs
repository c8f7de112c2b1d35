/*
 * Plays from a default save straight to the clear screen and checks its buttons: the order of bgm
 * stop, interstitial and bgm start behind the title button, the review button, and the review
 * request that runs by itself after about four seconds. A last test checks the sample use-item
 * button against a card key that is or is not selected. The order of events is checked by
 * comparing where lines fall in the text Session.Run returns.
 */
using UnityEngine;
using Xunit;

// The clear screen and the review request; and the sample use-item button.
public class ClearTests
{
	/// <summary>
	/// The 0.1 s and 1.1 s waits let the title and then gameplay settle before DispGameClear.
	/// </summary>
	static void PlayToTheClear()
	{
		Session.Start(Session.Save());
		Session.Run("wait 0.1", "UIController DispGamePlay", "wait 1.1", "UIController DispGameClear");
	}

	[Fact]
	public void TheTitleButtonShowsTheInterstitialAndThenTheTitle()
	{
		PlayToTheClear();
		Assert.Contains("ui title off, game off, clear on", Session.Run("state"));

		string output = Session.Run("ClearButtonObj OnGoTitleButton", "wait 0.2");
		Assert.Contains("Ads: interstitial shown", output);
		// LastIndexOf takes the final bgm start, so the bgm must stop before the interstitial and
		// play again after it.
		Assert.True(output.IndexOf("Sound: stop bgm") < output.IndexOf("Ads: interstitial shown"));
		Assert.True(output.IndexOf("Ads: interstitial shown") < output.LastIndexOf("Sound: play bgm"));
		Assert.Contains("clear on", Session.Run("state"));

		// After 0.5 s more the title is up with the music stopped, and the following 4 s show that
		// leaving the clear screen cancels the automatic review request.
		string state = Session.Run("wait 0.5", "state");
		Assert.Contains("ui title on, game off, clear off", state);
		Assert.Contains("music stopped", state);
		Assert.DoesNotContain("OpenURL", Session.Run("wait 4"));
	}

	[Fact]
	public void TheReviewButtonOpensTheStorePage()
	{
		PlayToTheClear();
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=YOUR_APP_ID", Session.Run("ClearButtonObj OnReviewButton", "wait 0.2"));
	}

	[Fact]
	public void WithNoTapTheReviewRequestRunsAfterFourSeconds()
	{
		PlayToTheClear();
		// With no tap, the request runs between 3.8 s and 4.1 s after the clear screen.
		Assert.DoesNotContain("OpenURL", Session.Run("wait 3.8"));
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=YOUR_ANDROID_PACKAGE_ID", Session.Run("wait 0.3"));
	}

	[Fact]
	public void TheSampleButtonUsesTheCardKeyOnlyWhenItIsSelected()
	{
		Session.Start(Session.Save(slots: new[] { Const.Item.CARD_KEY }));
		Session.Run("UIController DispGamePlay", "wait 1.1", "UseItemSample OnUseItemButton");
		// With no item selected the button does nothing and the card key stays GET_ITEM.
		Assert.Equal(Const.ItemInfo.GET_ITEM, ApplicationController.itemInfo[Const.Item.CARD_KEY]);

		// OnItemButton1 selects the card key in slot 1; using it then deletes the key and empties
		// the slot.
		Assert.Contains("slots empty", Session.Run("ItemController OnItemButton1", "UseItemSample OnUseItemButton", "state"));
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.CARD_KEY]);
		Assert.Empty(Engine.s_Errors);
	}
}
