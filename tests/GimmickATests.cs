/*
 * Drives shelf A (screens 120 to 140), the letter box on 150, the clock on 165 and the wall
 * switches on 171, each from a save with the needed events and slots preset, first through a
 * refused answer and then the accepted one. Rule tests follow: the flap lock reads only its last
 * five presses, the letter wheels wrap between Z and A, the clock hands wrap from 11 to 0, and a
 * wall switch toggles. Success is judged by the saved event, the unlock sound, item removal, the
 * next screen number and room parts' rotation or position after their animation waits. The helpers
 * build command arrays so long tap sequences stay short.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The plate and rod, shelf A's doors, flap lock and letter box, the clock and the wall
// switches; then the rules of the flap lock's five-press window and of the wheels, hands and switches.
public class GimmickATests
{
	/// <summary>
	/// An event number indexes the comma-separated "EventInfo" save, where "1" means set.
	/// </summary>
	static bool Saved(int eventNo)
	{
		return Session.Value("EventInfo").Split(',')[eventNo] == "1";
	}

	/// <summary>
	/// The same command is repeated count times with no waits between.
	/// </summary>
	static string[] Taps(string tap, int count)
	{
		return Enumerable.Repeat(tap, count).ToArray();
	}

	// A clock hand turns for about 0.125 s and takes no tap meanwhile.
	static string[] Turns(int hand, int count)
	{
		// Each turn is followed by a 0.2 s wait, longer than the turn, so no tap is dropped;
		// Turns(1, 3) gives six commands.
		return Enumerable.Repeat(new[] { "Screen165 OnTurnButton" + hand, "wait 0.2" }, count).SelectMany(t => t).ToArray();
	}

	static bool Turned(Quaternion rotation)
	{
		// For a unit quaternion w is cos(angle/2), so |w| < 0.99 means a turn of more than about
		// 16° about any axis.
		return Math.Abs(rotation.w) < 0.99f;
	}

	static void PlayTo(int screenNo, string save)
	{
		// Each 1.1 s wait lets a screen change finish before the next command.
		Session.Start(save);
		Session.Run("UIController DispGamePlay", "wait 1.1", "PanelWall OnScreenButton " + screenNo, "wait 1.1");
	}

	[Fact]
	public void ThePlateGoesOnShelfAAndTheRodSlidesOutKey1()
	{
		PlayTo(125, Session.Save(slots: new[] { Const.Item.OSARA, Const.Item.TORI_BO }));
		Transform plate = Session.Room("GRP_tana_a/set_item_osara");
		// With slot 2 selected, using it on 125 does nothing: no event and both items kept.
		string state = Session.Run("ItemController OnItemButton2", "Screen125 OnUseItemButton", "wait 0.6", "state");
		Assert.Contains("screen 125", state);
		Assert.Contains("events none", state);
		Assert.Contains("slots OSARA get | TORI_BO select", state);

		// Selecting slot 1 and using it sets SHIKAKE13 and deletes OSARA; after 0.6 s the view is
		// 121, 1.1 s later the plate shows, and 2.4 s later the view is 122 with an EFFStar-tagged
		// object present.
		state = Session.Run("ItemController OnItemButton1", "Screen125 OnUseItemButton", "state");
		Assert.True(Saved(Const.Event.SHIKAKE13));
		Assert.Contains("slots empty | TORI_BO get", state);
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.OSARA]);
		Assert.Contains("screen 121", Session.Run("wait 0.6", "state"));
		Assert.False(plate.gameObject.activeSelf);
		Session.Run("wait 1.1");
		Assert.True(plate.gameObject.activeSelf);
		Assert.Contains("screen 122", Session.Run("wait 2.4", "state"));
		Assert.NotNull(Session.Tagged("EFFStar"));

		Transform rod = Session.Room("anim_bo");
		// Using the rod on 122 sets SHIKAKE55, removes the star and runs anim_bo; 1.6 s later it
		// is hidden at z -5.958 and KEY1 sits zoomed in slot 1 on ZoomItemBoard.
		state = Session.Run("ItemController OnItemButton2", "Screen122 OnUseItemButton", "wait 1.1", "state");
		Assert.True(Saved(Const.Event.SHIKAKE55));
		Assert.Contains("screen 123", state);
		Assert.Contains("slots empty | empty", state);
		Assert.Null(Session.Tagged("EFFStar"));
		Assert.True(rod.gameObject.activeSelf);
		state = Session.Run("wait 1.6", "state");
		Assert.False(rod.gameObject.activeSelf);
		Assert.Equal(-5.958f, rod.localPosition.z, 3);
		Assert.Contains("slots KEY1 zoom | empty", state);
		Assert.Contains("boards ZoomItemBoard", state);
		Assert.Empty(Engine.s_Errors);
	}

	[Fact]
	public void ShelfADoorsOpenAndCloseAndTheFlapLockOpens()
	{
		// With event 15 preset, shelf A's right door starts turned on 140 and is back at identity
		// once the view moves to 120.
		PlayTo(140, Session.Save(events: new[] { 15 }, slots: new[] { Const.Item.SOGANKYO }));
		Transform door = Session.Room("GRP_tana_a/tana_a_hiraki_R");
		Transform flap = Session.Room("GRP_tana_a/GRP_tana_a_hiraki");
		Assert.True(Turned(door.localRotation));
		Session.Run("PanelWall OnScreenButton 120", "wait 1.1");
		Near.Equal(Quaternion.identity, door.localRotation);

		// The press sequence R, L is refused: lock sound, no event, the item kept and the flap
		// unmoved.
		string output = Session.Run("PanelWall OnScreenButton 130", "wait 1.1", "Screen130 OnRightButton", "Screen130 OnLeftButton", "Screen130 OnOKButton", "wait 1.1", "state");
		Assert.Contains("Sound: play LockKeySound", output);
		Assert.Contains("screen 130", output);
		Assert.Contains("events 15\n", output);
		Assert.Contains("slots SOGANKYO get", output);
		Near.Equal(Quaternion.identity, flap.localRotation);

		// After the failed OK, the five presses RLLRL open the lock: SHIKAKE16 is set, SOGANKYO
		// deleted, and after 1.6 s the view is 131 with the flap turned.
		output = Session.Run("Screen130 OnRightButton", "Screen130 OnLeftButton", "Screen130 OnLeftButton", "Screen130 OnRightButton", "Screen130 OnLeftButton", "Screen130 OnOKButton", "state");
		Assert.Contains("Sound: play UnlockKeySound", output);
		Assert.True(Saved(Const.Event.SHIKAKE16));
		Assert.Contains("slots empty | empty", output);
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.SOGANKYO]);
		Assert.Contains("screen 131", Session.Run("wait 1.6", "state"));
		Assert.True(Turned(flap.localRotation));
		Assert.Empty(Engine.s_Errors);
	}

	[Fact]
	public void TheLetterBoxOpensOnFOLH()
	{
		PlayTo(150, Session.Save(events: new[] { 3, 4, 5, 6 }));
		Transform lid = Session.Room("GRP_tana_a/shikake_hako_A_futa");
		Screen150 box = (Screen150)UnityEngine.Object.FindObjectOfType(typeof(Screen150));
		string output = Session.Run("Screen150 OnOKButton", "wait 1.1", "state");
		Assert.Contains("Sound: play LockKeySound", output);
		Assert.Contains("screen 150", output);
		Assert.Contains("events 3 4 5 6\n", output);

		// From A, wheel 1 up 5 gives F, wheel 2 down 12 wraps to index 14, O, wheel 3 up 11 gives
		// L and wheel 4 up 7 gives H.
		Session.Run(Taps("Screen150 OnUpButton1", 5).Concat(Taps("Screen150 OnDownButton2", 12)).Concat(Taps("Screen150 OnUpButton3", 11)).Concat(Taps("Screen150 OnUpButton4", 7)).ToArray());
		Assert.Equal(new[] { "F", "O", "L", "H" }, box.m_Text.Select(t => t.text));
		Assert.Contains("Sound: play UnlockKeySound", Session.Run("Screen150 OnOKButton"));
		Assert.True(Saved(Const.Event.SHIKAKE7));
		Near.Equal(Quaternion.identity, lid.localRotation);
		// The lid stays shut until about 2.5 s after the accepted OK, when the box sound plays and
		// the view moves to 151.
		output = Session.Run("wait 2.5", "state");
		Assert.Contains("Sound: play OpenBoxSound", output);
		Assert.Contains("screen 151", output);
		Assert.True(Turned(lid.localRotation));
		Assert.Empty(Engine.s_Errors);
	}

	[Fact]
	public void TheClockFaceOpensOn3_10_7AndTheCuckooComesOut()
	{
		PlayTo(165, Session.Save(events: new[] { 22 }));
		Transform face = Session.Room("GRP_tokei/GRP_tokei_mojiban");
		Transform cuckoo = Session.Room("GRP_tokei/GRP_tokei_hato");
		// Turning only hand 1 three times is refused.
		Session.Run(Turns(1, 3));
		string output = Session.Run("Screen165 OnOKButton", "wait 1.1", "state");
		Assert.Contains("Sound: play LockKeySound", output);
		Assert.Contains("screen 165", output);
		Assert.Contains("events 22\n", output);

		// Hands 2 and 3 turned 10 and 7 times make 3, 10, 7, after which tokei_hari_L sits at 90°
		// about z.
		Session.Run(Turns(2, 10).Concat(Turns(3, 7)).ToArray());
		Near.Equal(Quaternion.Euler(0f, 0f, 90f), Session.Room("GRP_tokei/GRP_tokei_mojiban/tokei_hari_L").localRotation);
		Assert.Contains("Sound: play UnlockKeySound", Session.Run("Screen165 OnOKButton"));
		Assert.True(Saved(Const.Event.SHIKAKE23));
		Assert.Contains("screen 166", Session.Run("wait 1.1", "state"));
		// 2.1 s after reaching 166 the cuckoo sound plays, the view moves to 167, the face has
		// turned and GRP_tokei_hato is out at z 0.2.
		output = Session.Run("wait 2.1", "state");
		Assert.Contains("Sound: play HatoTokeiSound", output);
		Assert.Contains("screen 167", output);
		Assert.True(Turned(face.localRotation));
		Assert.Equal(0.2f, cuckoo.localPosition.z, 3);
		Assert.Empty(Engine.s_Errors);
	}

	[Fact]
	public void TheWallSwitchesRaiseTheBlindAndBirdsFly()
	{
		PlayTo(171, Session.Save(events: new[] { 8 }));
		Transform blind = Session.Room("blind");
		UIController ui = Session.Get<UIController>("UIController");
		// Switch 1 alone is refused.
		string output = Session.Run("Screen171 OnButton1", "Screen171 OnOKButton", "state");
		Assert.Contains("Sound: play LockKeySound", output);
		Assert.Contains("events 8\n", output);

		// The failed OK left switch 1 on, so adding 3 and 4 gives the accepted set; on switches
		// sit at -110° and off ones at -68°, as the loop checks for all five.
		output = Session.Run("Screen171 OnButton3", "Screen171 OnButton4", "Screen171 OnOKButton");
		Assert.Contains("Sound: play UnlockKeySound", output);
		Assert.True(Saved(Const.Event.SHIKAKE9));
		float[] angles = { -110f, -68f, -110f, -110f, -68f };
		for (int i = 0; i < angles.Length; i++)
		{
			Near.Equal(Quaternion.Euler(angles[i], 0f, 0f), Session.Room("GRP_kabe_switch/kabe_switch" + (i + 1)).localRotation);
		}
		// After 2.1 s the blind opens on 172 with the game buttons hidden and two birds present;
		// 5.2 s later the birds are gone, the view is back on 171, the blind is at y 5.4 and the
		// buttons return.
		output = Session.Run("wait 2.1", "state");
		Assert.Contains("Sound: play OpenBlindSound", output);
		Assert.Contains("screen 172", output);
		Assert.False(ui.m_GameButtonGroupObj.activeSelf);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Bird").Length);

		output = Session.Run("wait 5.2", "state");
		Assert.Contains("Sound: play SaezuriSound", output);
		Assert.Contains("screen 171", output);
		Assert.Equal(5.4f, blind.localPosition.y, 3);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Bird"));
		Assert.True(ui.m_GameButtonGroupObj.activeSelf);
		Assert.Empty(Engine.s_Errors);
	}

	// K is the OK button: a failed OK clears the presses.
	[Theory]
	[InlineData("LRRLLRL", true)]
	[InlineData("LLRL", false)]
	[InlineData("RLLRLR", false)]
	[InlineData("RLRLL", false)]
	[InlineData("RLLKRL", false)]
	public void TheFlapLockReadsTheLastFivePresses(string presses, bool opens)
	{
		// "LRRLLRL" ends in RLLRL; "LLRL" has only four presses; "RLLRLR" has a press after the
		// code; "RLRLL" is wrong; in "RLLKRL" the failed OK clears RLL, leaving only RL.
		PlayTo(130, Session.Save(events: new[] { 15 }, slots: new[] { Const.Item.SOGANKYO }));
		// R and L map to their buttons and any other letter to OK; one more OK and a 1.1 s wait
		// are appended.
		string[] taps = presses.Select(p => p == 'R' ? "Screen130 OnRightButton" : p == 'L' ? "Screen130 OnLeftButton" : "Screen130 OnOKButton").ToArray();
		string output = Session.Run(taps.Concat(new[] { "Screen130 OnOKButton", "wait 1.1", "state" }).ToArray());

		Assert.Equal(opens, Saved(Const.Event.SHIKAKE16));
		Assert.Equal(opens, output.Contains("Sound: play UnlockKeySound"));
		Assert.Equal(!opens, output.Contains("Sound: play LockKeySound"));
		Assert.Contains(opens ? "screen 131" : "screen 130", output);
		Assert.Equal(opens ? Const.ItemInfo.DELETE_ITEM : Const.ItemInfo.GET_ITEM, ApplicationController.itemInfo[Const.Item.SOGANKYO]);
	}

	[Fact]
	public void TheLetterWheelsWrapBetweenZAndA()
	{
		PlayTo(150, Session.Save(events: new[] { 3, 4, 5, 6 }));
		Screen150 box = (Screen150)UnityEngine.Object.FindObjectOfType(typeof(Screen150));
		// Wheel 1 down from A wraps to Z, index 25 in shikake7Pass, and up from there wraps back
		// to A, index 0.
		Session.Run("Screen150 OnDownButton1");
		Assert.Equal("Z", box.m_Text[0].text);
		Assert.Equal(25, ApplicationController.shikake7Pass[0]);
		Session.Run("Screen150 OnUpButton1");
		Assert.Equal("A", box.m_Text[0].text);
		Assert.Equal(0, ApplicationController.shikake7Pass[0]);
	}

	[Fact]
	public void TheClockHandsWrapFrom11To0()
	{
		PlayTo(165, Session.Save(events: new[] { 22 }));
		Transform hand = Session.Room("GRP_tokei/GRP_tokei_mojiban/tokei_hari_L");
		Quaternion start = hand.localRotation;
		// Eleven turns leave index 11 and one more wraps to 0, bringing the hand back to its
		// starting rotation; onMoveLock is false again after the last wait.
		Session.Run(Turns(1, 11));
		Assert.Equal(11, ApplicationController.shikake23Pass[0]);
		Session.Run(Turns(1, 1));
		Assert.Equal(0, ApplicationController.shikake23Pass[0]);
		Near.Equal(start, hand.localRotation);
		Assert.False(ApplicationController.onMoveLock);
	}

	[Fact]
	public void TheWallSwitchesToggle()
	{
		PlayTo(171, Session.Save(events: new[] { 8 }));
		Transform wallSwitch = Session.Room("GRP_kabe_switch/kabe_switch2");
		// Each tap flips switch 2 with its own sound: on sets shikake9Pass[1] to 1 at -110°, off
		// sets it to 0 at -68°.
		Assert.Contains("Sound: play KabeSwitchOnSound", Session.Run("Screen171 OnButton2"));
		Assert.Equal(1, ApplicationController.shikake9Pass[1]);
		Near.Equal(Quaternion.Euler(-110f, 0f, 0f), wallSwitch.localRotation);
		Assert.Contains("Sound: play KabeSwitchOffSound", Session.Run("Screen171 OnButton2"));
		Assert.Equal(0, ApplicationController.shikake9Pass[1]);
		Near.Equal(Quaternion.Euler(-68f, 0f, 0f), wallSwitch.localRotation);
	}
}
