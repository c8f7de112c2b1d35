/*
 * Covers the flower parts on 175, the counter drawer dials on 181, the till keypad on 185 and 186,
 * the breads on their shelves, the birds seen from 300 and 211, shelf B from 410 to 422 and the
 * card reader and gate from 520 to 522. Edge tests follow: the till keeps at most eight digits and
 * the dials wrap to zero. Helpers build tap arrays with 0.1 s waits and fold yaw angles into -180
 * to 180. Screen<T> finds the live screen component. Results come from state text, saved values,
 * ApplicationController statics, room transforms and material colours.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The flower parts, the counter drawer, the till, the breads, the birds, shelf B and the
// cafe gate; then the till's eight digits and the wrap of the dials.
public class GimmickBTests
{
	/// <summary>
	/// Local position that the door and drawers are compared against before they move and once they
	/// are closed again.
	/// </summary>
	static readonly Vector3 Rest = new Vector3(0f, 0f, 0f);

	/// <summary>
	/// Null arguments leave the save's defaults to Session.Save.
	/// </summary>
	static void Play(int[] events = null, int[] slots = null)
	{
		Session.Start(Session.Save(events: events, slots: slots));
		Session.Run("UIController DispGamePlay", "wait 1.1");
	}

	// Taps each dial button (OnButton1, 2, ...) the given number of times, one tap at a time.
	static string[] Dial(string screen, params int[] counts)
	{
		// Dial("Screen181", 4, 1, 3, 2) taps OnButton1 four times, OnButton2 once, OnButton3 three
		// times and OnButton4 twice, 20 commands with the waits.
		List<string> taps = new List<string>();
		for (int i = 0; i < counts.Length; i++)
		{
			for (int n = 0; n < counts[i]; n++) { taps.Add(screen + " OnButton" + (i + 1)); taps.Add("wait 0.1"); }
		}
		return taps.ToArray();
	}

	static string[] Keys(string screen, string digits)
	{
		List<string> taps = new List<string>();
		// Each character becomes the button of that digit, so "1060" taps OnButton1, OnButton0,
		// OnButton6, OnButton0.
		foreach (char digit in digits) { taps.Add(screen + " OnButton" + digit); taps.Add("wait 0.1"); }
		return taps.ToArray();
	}

	static bool Saved(int eventNo)
	{
		return Session.Value("EventInfo").Split(',')[eventNo] == "1";
	}

	static bool Active(string path)
	{
		return Session.Room(path).gameObject.activeSelf;
	}

	static float Yaw(string path)
	{
		float y = Session.Room(path).localRotation.eulerAngles.y;
		// eulerAngles gives 0 to 360, so 265° comes back as -95°, which lets the right-hand parts
		// be checked in a negative range.
		return y > 180f ? y - 360f : y;
	}

	static T Screen<T>() where T : Object
	{
		return (T)Object.FindObjectOfType(typeof(T));
	}

	[Fact]
	public void BothFlowerPartsOpenTheKitchenDoor()
	{
		Play(slots: new[] { Const.Item.HANA_PARTS1, Const.Item.HANA_PARTS2 });
		// With nothing selected, using on 175 does nothing and plays no parts sound.
		string output = Session.Run("PanelWall OnScreenButton 175", "wait 1.1", "Screen175 OnUseItemButton", "state");
		Assert.Contains("slots HANA_PARTS1 get | HANA_PARTS2 get", output);
		Assert.DoesNotContain("SetHanaPartsSound", output);

		// The first part is placed with no event yet; the second completes the pair, sets event
		// 17, moves to 176 and after 1.8 s slides the door to x 2.6 with its sound.
		output = Session.Run("ItemController OnItemButton1", "Screen175 OnUseItemButton", "state");
		Assert.Contains("slots empty | HANA_PARTS2 get", output);
		Assert.Contains("events none", output);
		Assert.True(Active("GRP_chubo_door/set_item_hanaparts1"));
		Assert.False(Active("GRP_chubo_door/set_item_hanaparts2"));

		output = Session.Run("ItemController OnItemButton2", "Screen175 OnUseItemButton", "state");
		Assert.Contains("screen 176", output);
		Assert.Contains("events 17", output);
		Assert.True(Saved(Const.Event.SHIKAKE17));
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.HANA_PARTS2]);
		Assert.True(Active("GRP_chubo_door/set_item_hanaparts2"));
		Near.Equal(Rest, Session.Room("GRP_chubo_door").localPosition);
		Assert.Contains("Sound: play OpenChuboDoorSound", Session.Run("wait 1.8"));
		Near.Equal(new Vector3(2.6f, 0f, 0f), Session.Room("GRP_chubo_door").localPosition);
		Assert.Empty(Engine.s_Errors);
	}

	[Fact]
	public void TheMarksOpenTheCounterDrawerAnd180ClosesIt()
	{
		Play(events: new[] { Const.Event.SHIKAKE11 });
		// With SHIKAKE11 preset, OK on untouched dials is refused.
		Assert.Contains("Sound: play LockKeySound", Session.Run("PanelWall OnScreenButton 181", "wait 1.1", "Screen181 OnOKButton"));
		Assert.False(Saved(Const.Event.SHIKAKE12));

		// Dials 4, 1, 3, 2 are accepted; after the move to 182 and 0.5 s more the drawer is out at
		// z -0.35, and opening 180 puts it back at rest.
		Session.Run(Dial("Screen181", 4, 1, 3, 2));
		Assert.Contains("events 11 12", Session.Run("Screen181 OnOKButton", "state"));
		Assert.True(Saved(Const.Event.SHIKAKE12));
		Assert.Contains("screen 182", Session.Run("wait 1.1", "state"));
		Session.Run("wait 0.5");
		Near.Equal(new Vector3(0f, 0f, -0.35f), Session.Room("GRP_regi/GRP_rezi_counter_hikidashi").localPosition);

		Assert.Contains("screen 180", Session.Run("PanelWall OnScreenButton 180", "wait 1.1", "state"));
		Near.Equal(Rest, Session.Room("GRP_regi/GRP_rezi_counter_hikidashi").localPosition);
		Assert.Empty(Engine.s_Errors);
	}

	[Fact]
	public void TheTillOpensOn1060AndGivesTheLastKey()
	{
		Play(events: new[] { 48, 49, 50, 51 });
		Session.Run("PanelWall OnScreenButton 185", "wait 1.1");
		// "1061" is refused, after which the display is reset to "0" and no event is set.
		Session.Run(Keys("Screen185", "1061"));
		Assert.Contains("Sound: play LockKeySound", Session.Run("Screen185 OnOKButton", "wait 0.1"));
		Assert.Equal("0", Screen<Screen185>().m_SujiText.text);
		Assert.False(Saved(Const.Event.SHIKAKE53));

		// Because the display was reset, "1060" is read alone and accepted: event 53, then the
		// till drawer opens after the move to 186.
		Session.Run(Keys("Screen185", "1060"));
		Assert.Contains("events 48 49 50 51 53", Session.Run("Screen185 OnOKButton", "state"));
		Assert.True(Saved(Const.Event.SHIKAKE53));
		Near.Equal(Rest, Session.Room("GRP_regi/Grp_regi_hikidashi").localPosition);
		Assert.Contains("screen 186", Session.Run("wait 1.1", "state"));
		Session.Run("wait 0.5");
		Near.Equal(new Vector3(1.251f, 0.9777f, -4.056f), Session.Room("GRP_regi/Grp_regi_hikidashi").localPosition);

		Assert.Contains("slots LAST_KEY zoom", Session.Run("Screen186 OnGetItemButton", "state"));
		Assert.Equal("0", Session.Value("Item1"));
		Assert.Empty(Engine.s_Errors);
	}

	[Fact]
	public void EachBreadUsedOnItsShelfTurnsItsPriceTag()
	{
		Play(slots: new[] { Const.Item.PAN1, Const.Item.PAN2, Const.Item.PAN3, Const.Item.PAN4 });
		// Rotation of a price tag whose bread has not been placed.
		Quaternion off = Quaternion.Euler(new Vector3(270f, 180f, 180f));
		// PAN2 does not belong on 441, so nothing happens and its tag stays unturned.
		string output = Session.Run("PanelWall OnScreenButton 441", "wait 1.1", "ItemController OnItemButton2", "Screen441 OnUseItemButton", "state");
		Assert.Contains("slots PAN1 get | PAN2 select", output);
		Assert.Contains("events none", output);
		Near.Equal(off, Session.Room("pan_price_setpan1").localRotation);

		// Each bread goes on its own screen, PAN1 on 441, PAN2 on 211, PAN3 on 213, PAN4 on 221,
		// with 0.6 s for each placement.
		Session.Run("ItemController OnItemButton1", "Screen441 OnUseItemButton", "wait 0.6",
			"PanelWall OnScreenButton 211", "wait 1.1", "ItemController OnItemButton2", "Screen211 OnUseItemButton", "wait 0.6",
			"PanelWall OnScreenButton 213", "wait 1.1", "ItemController OnItemButton3", "Screen213 OnUseItemButton", "wait 0.6",
			"PanelWall OnScreenButton 221", "wait 1.1", "ItemController OnItemButton4", "Screen221 OnUseItemButton", "wait 0.6");
		output = Session.Run("state");
		Assert.Contains("slots empty | empty | empty | empty", output);
		Assert.Contains("events 48 49 50 51", output);
		// Bread n sets event 47 + n, so 48 to 51; each tag turns to 180° about z except tag 4 at
		// 270°, and the tori objects of tags 2 and 4 also show.
		for (int pan = 1; pan <= 4; pan++)
		{
			Assert.True(Saved(47 + pan));
			Assert.True(Active("set_item_pan" + pan));
			Near.Equal(Quaternion.Euler(new Vector3(270f, 0f, pan == 4 ? 270f : 180f)), Session.Room("pan_price_setpan" + pan).localRotation);
		}
		Assert.True(Active("pan_price_setpan2_tori"));
		Assert.True(Active("pan_price_setpan4_tori"));
		Assert.Empty(Engine.s_Errors);
	}

	[Fact]
	public void TheBinocularsShowFiveBirdsFrom300And211()
	{
		Play(events: new[] { Const.Event.SHIKAKE10 }, slots: new[] { Const.Item.SOGANKYO });
		// Going from 300 to 211 shows no birds; using the item on 211 moves to 301 with five Bird
		// objects, leaving for 300 removes them, and once the event is set the 211 button leads
		// straight back to 301 with the birds.
		Assert.Contains("screen 211", Session.Run("PanelWall OnScreenButton 300", "wait 1.1", "Screen300 OnScreen211Button", "wait 1.1", "state"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("Bird"));

		Assert.Contains("screen 301", Session.Run("ItemController OnItemButton1", "Screen211 OnUseItemButton", "wait 1.1", "state"));
		Assert.Equal(5, GameObject.FindGameObjectsWithTag("Bird").Length);
		Session.Run("PanelWall OnScreenButton 300", "wait 1.1");
		Assert.Empty(GameObject.FindGameObjectsWithTag("Bird"));
		Assert.Contains("screen 301", Session.Run("Screen300 OnScreen211Button", "wait 1.1", "state"));
		Assert.Equal(5, GameObject.FindGameObjectsWithTag("Bird").Length);
		Assert.Empty(Engine.s_Errors);
	}

	[Fact]
	public void ShelfBDoorsKeyDrawerAndBox()
	{
		Play(events: new[] { Const.Event.SHIKAKE13 }, slots: new[] { Const.Item.KEY1 });
		Session.Run("PanelWall OnScreenButton 420", "wait 1.1");
		// With SHIKAKE13 preset the doors on 420 stand open about 95° to 100° each way and are
		// closed again at 410.
		Assert.InRange(Yaw("GRP_tana_b/tana_b_hiraki_L"), 95f, 100f);
		Assert.InRange(Yaw("GRP_tana_b/tana_b_hiraki_R"), -100f, -95f);
		Session.Run("PanelWall OnScreenButton 410", "wait 1.1");
		Near.Equal(Quaternion.identity, Session.Room("GRP_tana_b/tana_b_hiraki_L").localRotation);
		Near.Equal(Quaternion.identity, Session.Room("GRP_tana_b/tana_b_hiraki_R").localRotation);

		// Without a selection the drawer stays locked; with KEY1 it moves to 413, sets event 56,
		// reaches 414 after 2.6 s and is out at x 0.35 0.5 s later.
		Assert.Contains("Sound: play LockKeySound", Session.Run("PanelWall OnScreenButton 412", "wait 1.1", "Screen412 OnUseItemButton"));
		string output = Session.Run("ItemController OnItemButton1", "Screen412 OnUseItemButton", "state");
		Assert.Contains("screen 413", output);
		Assert.Contains("slots empty", output);
		Assert.True(Saved(Const.Event.SHIKAKE56));
		Assert.Contains("screen 414", Session.Run("wait 2.6", "state"));
		Session.Run("wait 0.5");
		Near.Equal(new Vector3(0.35f, 0f, 0f), Session.Room("GRP_tana_b/GRP_tana_b_hikidashi").localPosition);

		Assert.Contains("Sound: play LockKeySound", Session.Run("PanelWall OnScreenButton 421", "wait 1.1", "Screen421 OnOKButton"));
		// Dials 6, 8, 4 open the box on 421: event 14, view 422, lid at 60° to 70° about z, and
		// the item inside comes out zoomed.
		Session.Run(Dial("Screen421", 6, 8, 4));
		Assert.Contains("events 13 14 56", Session.Run("Screen421 OnOKButton", "state"));
		Assert.True(Saved(Const.Event.SHIKAKE14));
		Assert.Contains("screen 422", Session.Run("wait 1.1", "state"));
		Session.Run("wait 0.5");
		Assert.InRange(Session.Room("GRP_tana_b/shikake_hako_b_futa").localRotation.eulerAngles.z, 60f, 70f);
		Assert.Contains("slots SOGANKYO zoom", Session.Run("Screen422 OnGetItemButton", "state"));
		Assert.Empty(Engine.s_Errors);
	}

	[Fact]
	public void TheCardKeyOpensTheCafeGateAnd520EndsTheSteam()
	{
		Play(slots: new[] { Const.Item.CARD_KEY });
		Material light = Session.Room("GRP_cafe/card_reader_light").GetComponent<Renderer>().material;
		// The steam effect makes four EFFSteam objects, and opening 520 later removes them all.
		Session.Run("RoomController DispEffTeaSteam");
		Assert.Equal(4, GameObject.FindGameObjectsWithTag("EFFSteam").Length);

		Assert.Contains("events none", Session.Run("PanelWall OnScreenButton 521", "wait 1.1", "Screen521 OnUseItemButton", "state"));
		// The reader light stays red after a refused use and turns green once the card key is
		// used.
		Assert.Equal((Color)new Color32(255, 0, 0, 255), light.m_Colors["_Color"]);

		string output = Session.Run("ItemController OnItemButton1", "Screen521 OnUseItemButton", "state");
		Assert.Contains("events 2", output);
		Assert.Contains("slots empty", output);
		Assert.True(Saved(Const.Event.SHIKAKE2));
		Assert.Equal((Color)new Color32(30, 255, 0, 255), light.m_Colors["_Color"]);
		Assert.Contains("screen 522", Session.Run("wait 1", "state"));
		Session.Run("wait 2");
		// 3 s after the card key the gates stand near ±90° and the 522 screen button is active.
		Assert.InRange(Yaw("GRP_cafe/cafe_gate_R"), 88f, 95f);
		Assert.InRange(Yaw("GRP_cafe/cafe_gate_L"), -95f, -88f);
		Assert.True(Screen<Screen522>().m_ScreenButtonObj.activeSelf);

		Session.Run("PanelWall OnScreenButton 520", "wait 1.1");
		Assert.Empty(GameObject.FindGameObjectsWithTag("EFFSteam"));
		Assert.Empty(Engine.s_Errors);
	}

	[Fact]
	public void TheTillTakesEightDigitsAndLaterKeysOnlySound()
	{
		Play(events: new[] { 48, 49, 50, 51 });
		Session.Run("PanelWall OnScreenButton 185", "wait 1.1");
		// Nine key taps give nine tap sounds, but the display keeps only the first eight digits;
		// the split count minus one counts the sound lines.
		string output = Session.Run(Keys("Screen185", "123456789"));
		Assert.Equal("12345678", Screen<Screen185>().m_SujiText.text);
		Assert.Equal(9, output.Split("Sound: play ButtonTapSound").Length - 1);
	}

	[Fact]
	public void TheDialsWrapBackToZero()
	{
		Play();
		Session.Run("PanelWall OnScreenButton 181", "wait 1.1");
		// Four taps on dial 1 light all its marks; a fifth wraps the value to 0 and clears them.
		Session.Run(Dial("Screen181", 4));
		Assert.All(Screen<Screen181>().m_Memori1Obj, mark => Assert.True(mark.activeSelf));
		Session.Run(Dial("Screen181", 1));
		Assert.Equal(0, ApplicationController.shikake12Pass[0]);
		Assert.All(Screen<Screen181>().m_Memori1Obj, mark => Assert.False(mark.activeSelf));

		Session.Run("PanelWall OnScreenButton 421", "wait 1.1");
		// The first wheel on 421 goes up to "9", and the tenth tap wraps it to "0".
		Session.Run(Dial("Screen421", 9));
		Assert.Equal("9", Screen<Screen421>().m_Text[0].text);
		Session.Run(Dial("Screen421", 1));
		Assert.Equal("0", Screen<Screen421>().m_Text[0].text);
		Assert.Equal(0, ApplicationController.shikake14Pass[0]);
	}
}
