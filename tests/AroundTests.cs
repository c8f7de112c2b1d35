/*
 * Drives the game through Session command strings and checks the boards, the debug capture timers,
 * the developer button, text that depends on the language, the birds' idle clips, effect pooling
 * and the visibility of tap areas. Each test starts from a fresh save built by Session.Save and
 * sends commands such as "UIController DispX" or "wait 1.1" through Session.Run. It then reads the
 * text Session.Run returns, including the "state" dump, or component fields fetched with
 * Session.Get. Every test also checks that Engine.s_Errors is empty, so any error logged during
 * the run fails it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Boards, debug captures, the developer page, languages, birds and effects, tap areas.
public class AroundTests
{
	/// <summary>
	/// Clip names a bird may be playing while it idles; the bird test passes if each bird plays any
	/// one of them, both at the start and again 1.5 s later.
	/// </summary>
	static readonly string[] StayClips = { "ashiage", "hidarikashige", "jump", "migikashige", "nobi", "sippopuru", "tuibamu", "uekashige" };

	/// <summary>
	/// The saved "EventInfo" value is a comma-separated list indexed by event number, and an entry
	/// is compared with the text of Const.EventInfo.ON; a number past the list's end throws
	/// IndexOutOfRangeException.
	/// </summary>
	static bool EventSaved(int eventNo)
	{
		return Session.Value("EventInfo").Split(',')[eventNo] == Const.EventInfo.ON.ToString();
	}

	[Fact]
	public void BoardsOpenFromTheirMessagesAndTheMemoSavesItsEvent()
	{
		// The 1.1 s wait lets the switch to gameplay finish before any board is opened.
		Session.Start(Session.Save());
		Session.Run("UIController DispGamePlay", "wait 1.1");
		string[] boards = { "MenuBoard", "HowToPlayBoard", "LanguageBoard", "SoundBoard", "NewGameKakuninBoard", "WatchAdsBoard", "WatchAdsAnswerBoard", "ErrorAdsBoard" };
		// The eight boards open in this order, and the state line lists open boards in the order
		// they were shown, so joining the same array must match it exactly, newline included.
		Session.Run(boards.Select(b => "UIController Disp" + b).ToArray());
		Assert.Contains("boards " + string.Join(", ", boards) + "\n", Session.Run("state"));
		Assert.False(EventSaved(Const.Event.SHIKAKE10));

		UIController ui = Session.Get<UIController>("UIController");
		ItemController items = Session.Get<ItemController>("ItemController");
		// Opening the memo board appends ZoomMemoBoard after the last open board, sets event 10
		// both in state and in the save, hides the game buttons and puts a clone of the memo item
		// in the zoom slot.
		string output = Session.Run("UIController DispZoomMemoBoard", "state");
		Assert.Contains("Sound: play OpenMemoSound", output);
		Assert.Contains("ErrorAdsBoard, ZoomMemoBoard\n", output);
		Assert.Contains("events 10\n", output);
		Assert.True(EventSaved(Const.Event.SHIKAKE10));
		Assert.False(ui.m_GameButtonGroupObj.activeSelf);
		Assert.Equal("item_MEMO_HINT_SOGANKYO(Clone)", items.m_ZoomItemSlot.transform.GetChild(0).name);

		// Closing runs a short animation, so state is read after 0.3 s; by then the board is gone,
		// the game buttons are back and the zoom slot has no child.
		Assert.DoesNotContain("ZoomMemoBoard", Session.Run("ZoomMemoBoard OnCloseButton", "wait 0.3", "state"));
		Assert.True(ui.m_GameButtonGroupObj.activeSelf);
		Assert.Equal(0, items.m_ZoomItemSlot.transform.childCount);

		// The book board hides and restores the game buttons the same way as the memo board.
		Assert.Contains("ErrorAdsBoard, ZoomBookBoard\n", Session.Run("UIController DispZoomBookBoard", "state"));
		Assert.False(ui.m_GameButtonGroupObj.activeSelf);
		Assert.DoesNotContain("ZoomBookBoard", Session.Run("ZoomBookBoard OnCloseButton", "wait 0.3", "state"));
		Assert.True(ui.m_GameButtonGroupObj.activeSelf);
		Assert.Empty(Engine.s_Errors);
	}

	[Fact]
	public void DebugCapturesHideTheirPartsForFiveSeconds()
	{
		Session.Start(Session.Save());
		// A short wait lets the title settle before its objects are read.
		Session.Run("wait 0.1");
		GameObject title = Session.Get<UIController>("UIController").m_TitleUIObj;
		GameObject debug = Session.Get<ApplicationController>("ApplicationController").m_DebugObj;

		// The title capture hides the title UI, the debug object and title_blind for about five
		// seconds: at 4.9 s they are still hidden and after 0.2 s more the first two are back.
		Session.Run("UIController DispDebugTitle", "wait 4.9");
		Assert.False(title.activeSelf);
		Assert.False(debug.activeSelf);
		Assert.False(Session.Room("title_blind").gameObject.activeSelf);
		Session.Run("wait 0.2");
		Assert.True(title.activeSelf);
		Assert.True(debug.activeSelf);

		Session.Run("UIController DispDebugShare");
		Near.Equal(new Vector3(-1.2971f, 1.0893f, 4.7585f), Session.Room("GRP_door/door_L").localPosition);
		Near.Equal(new Vector3(1.4235f, 1.0893f, 4.7584f), Session.Room("GRP_door/Grp_door_R").localPosition);
		Assert.False(title.activeSelf);
		Assert.False(debug.activeSelf);
		Session.Run("wait 5.1");
		Assert.True(title.activeSelf);
		Assert.True(debug.activeSelf);

		// Unlike the other captures, the screenshot capture hides only the debug object and leaves
		// the title visible.
		Session.Run("UIController DispDebugScreenShot");
		Assert.False(debug.activeSelf);
		Assert.True(title.activeSelf);
		Session.Run("wait 5.1");
		Assert.True(debug.activeSelf);

		Transform room = Session.Tagged("Room").transform;
		GameObject[] lights = { room.Find("GRP_tenjo/tenjo_turi_light2").gameObject, room.Find("GRP_tenjo/tenjo_turi_light_akari").gameObject };
		Session.Run("UIController DispGamePlay", "wait 1.1");
		// From gameplay, SetDebugIcon hides the title and game UI, stops the music, the debug
		// object and both lights; after 5.1 s the game UI, debug object and lights return while
		// the title stays off.
		string state = Session.Run("UIController SetDebugIcon", "state");
		Assert.Contains("ui title off, game off", state);
		Assert.Contains("music stopped", state);
		Assert.False(debug.activeSelf);
		Assert.All(lights, l => Assert.False(l.activeSelf));
		Assert.Contains("ui title off, game on", Session.Run("wait 5.1", "state"));
		Assert.True(debug.activeSelf);
		Assert.All(lights, l => Assert.True(l.activeSelf));
		Assert.Empty(Engine.s_Errors);
	}

	[Fact]
	public void TheDeveloperButtonOpensTheDeveloperPageAfterItsPunch()
	{
		Session.Start(Session.Save());
		// Within 0.1 s after the two taps no page opens; by 0.3 s it has.
		Assert.DoesNotContain("OpenURL", Session.Run("wait 0.1", "BrarodexButton OnBrarodexButton", "BrarodexButton OnBrarodexButton", "wait 0.1"));
		string output = Session.Run("wait 0.2");
		// Assert.Single checks that exactly one OpenURL line appears, so the double tap opens the
		// page once.
		Assert.Single(output.Split('\n'), l => l == "OpenURL https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
		Assert.Empty(Engine.s_Errors);
	}

	[Fact]
	public void AnswersShowJapaneseTextOnlyInJapaneseAndTheClearShowsArabicForArabic()
	{
		// Each language gets its own fresh session with event 2 saved as set.
		foreach (int language in new[] { Const.Language.ARABIC, Const.Language.JAPANESE })
		{
			Session.Start(Session.Save(events: new[] { 2 }, language: language));
			// The 0.1 s waits let each ad step run before the Answer7 panel is looked up.
			Session.Run("UIController DispGamePlay", "wait 1.1", "AdController ShowMovieAds", "wait 0.1", "AdController ShowMovieAdsForAnswer", "wait 0.1");
			Transform answer = ((Component)Object.FindObjectOfType(typeof(Answer7))).transform;
			Assert.Equal(language == Const.Language.JAPANESE, answer.Find("AnswerTextJPN").gameObject.activeSelf);

			Session.Run("Answer7 OnCloseButton", "wait 0.2", "UIController DispGameClear");
			ClearObj clear = Session.Get<UIController>("UIController").m_ClearObj.GetComponent<ClearObj>();
			// On the clear screen the Arabic text object and the plain text object are exclusive:
			// Arabic shows only the first, Japanese only the second.
			Assert.Equal(language == Const.Language.ARABIC, clear.m_ARTextObj.activeSelf);
			Assert.Equal(language != Const.Language.ARABIC, clear.m_TextObj.activeSelf);
			Assert.Empty(Engine.s_Errors);
		}
	}

	[Fact]
	public void BirdsPlayTheirStayClipsAndAFinishedEffectGoesBackToItsPool()
	{
		Session.Start(Session.Save(slots: new[] { Const.Item.DRINK }, drink1: Const.DrinkType.Milk, drink2: Const.DrinkType.Ichigo));
		Session.Run("wait 0.1");
		Animation[] birds = GameObject.FindGameObjectsWithTag("Bird").Select(b => b.GetComponent<Bird>().m_BirdAnime).ToArray();
		Assert.Equal(2, birds.Length);
		Assert.All(birds, a => Assert.Contains(StayClips, c => a.IsPlaying(c)));
		Session.Run("wait 1.5");
		Assert.All(birds, a => Assert.Contains(StayClips, c => a.IsPlaying(c)));

		// The cherry topping on screen 612 spawns an FX_AutoDespawn effect under EffectPool; it is
		// still active 0.9 + 0.8 s after the tap and inactive by 2.5 s, yet the object still
		// exists, so it has gone back to its pool rather than being destroyed.
		Session.Run("UIController DispGamePlay", "wait 1.1", "PanelWall OnScreenButton 612", "wait 1.1", "Screen612 OnCherryButton", "wait 0.9");
		Component poof = (Component)Object.FindObjectOfType(typeof(FX_AutoDespawn));
		Assert.NotNull(poof);
		Assert.Equal("EffectPool", poof.transform.parent.name);
		Session.Run("wait 0.8");
		Assert.True(poof.gameObject.activeSelf);
		Session.Run("wait 0.8");
		Assert.False(poof.gameObject.activeSelf);
		Assert.Empty(Engine.s_Errors);
	}

	[Fact]
	public void TapAreasShowHalfTransparentOnlyWhenTheSwitchIsSet()
	{
		Session.Start(Session.Save());
		Transform screens = Session.Get<PanelWall>("PanelWall").m_PanelWallCanvasParent;
		Session.Run("UIController DispGamePlay", "wait 1.1");
		// With ApplicationController.m_OnDispButtonArea unset, the first screen's ButtonArea image
		// is fully transparent.
		Assert.Equal(0f, screens.GetChild(0).Find("ButtonArea").GetComponent<Image>().color.a);

		// The static switch is set before the next screen is built, so the new Screen110 clone
		// picks it up: alpha 150/255 ≈ 0.5882, compared to four decimals.
		ApplicationController.m_OnDispButtonArea = true;
		Session.Run("PanelWall OnScreenButton 110", "wait 1.1");
		Assert.Equal("Screen110(Clone)", screens.GetChild(0).name);
		Assert.Equal(150f / 255f, screens.GetChild(0).Find("ButtonArea").GetComponent<Image>().color.a, 4);
		Assert.Empty(Engine.s_Errors);
	}
}
