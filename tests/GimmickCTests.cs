/*
 * Drives the game through Session with command strings and checks the scene, the saved event
 * flags, the item table and the printed sound lines after each step. Play, Taps and Pad build
 * command lists that Session.Run executes in order. Each command is followed by a wait, so
 * animations and screen moves can finish before the assertions read transforms, materials or
 * state. Each test starts from its own save built by Session.Save, so the static state read
 * through ApplicationController comes from that save plus the commands run since.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The blackboard, the sink door and the fridge, the oven, and the escape; then the rules
// of the door pad and of the symbol and dial wraps.
public class GimmickCTests
{
	/// <summary>
	/// Enters game play, waits 1.1 s, asks PanelWall to show screen screenNo, then waits another
	/// 1.1 s so the move settles before any assertion.
	/// </summary>
	static string[] Play(int screenNo)
	{
		return new[] { "UIController DispGamePlay", "wait 1.1", "PanelWall OnScreenButton " + screenNo, "wait 1.1" };
	}

	// Each tap on a button of the screen, given as "button x times", with time for it to settle.
	static string[] Taps(int screenNo, float settle, params int[] timesPerButton)
	{
		List<string> commands = new List<string>();
		// Button b of the array becomes OnButton b+1. For example, Taps(740, 0.05f, 2, 0, 1, 3)
		// gives two taps of OnButton1, none of OnButton2, one of OnButton3 and three of OnButton4,
		// in that order.
		for (int b = 0; b < timesPerButton.Length; b++)
		{
			for (int i = 0; i < timesPerButton[b]; i++)
			{
				commands.Add("Screen" + screenNo + " OnButton" + (b + 1));
				// The invariant culture keeps the point in the wait text, so 0.05f prints as 0.05
				// whatever the machine's locale, not as 0,05.
				commands.Add("wait " + settle.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}
		}
		return commands.ToArray();
	}

	// The digits pressed on the door pad, each held for its 0.05 s press.
	static string[] Pad(params int[] digits)
	{
		// Each digit d becomes a press of OnButton d on screen 340, then a 0.1 s wait, so Pad(2,
		// 8, 3, 9) yields eight commands.
		return digits.SelectMany(d => new[] { "Screen340 OnButton" + d, "wait 0.1" }).ToArray();
	}

	/// <summary>
	/// For a unit quaternion w = cos(angle/2), and |w| of 0.999 is about a 5 degree turn. This is
	/// therefore true only when the transform has turned more than that from identity. Abs covers q
	/// and -q, which are the same rotation.
	/// </summary>
	static bool Turned(Quaternion rotation)
	{
		return System.Math.Abs(rotation.w) < 0.999f;
	}

	static string Saved(int eventNo)
	{
		// Takes the EventInfo line from the prefs file and returns its comma-separated entry at
		// index eventNo. Session.Save writes one entry per event number, so index 57 is event 57.
		return Session.Value("EventInfo").Split(',')[eventNo];
	}

	/// <summary>
	/// Uses KOKUBAN_KESHI on screen 725 twice. First nothing is selected, then the item is selected
	/// through slot button 1, which sets event 57, deletes the item and starts the
	/// anim_kokubankeshi object.
	/// </summary>
	[Fact]
	public void TheEraserWipesTheBlackboard()
	{
		Session.Start(Session.Save(slots: new[] { Const.Item.KOKUBAN_KESHI }));
		Session.Run(Play(725));
		RoomController room = Session.Get<RoomController>("RoomController");
		Material board = Session.Room("chubo_kokuban").GetComponent<MeshRenderer>().material;
		Assert.Same(room.m_ChuboKokubanTexture, board.mainTexture);

		Assert.Contains("events none", Session.Run("Screen725 OnUseItemButton", "state"));

		string state = Session.Run("ItemController OnItemButton1", "Screen725 OnUseItemButton", "state");
		Assert.Contains("events 57", state);
		Assert.Contains("slots empty |", state);
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.KOKUBAN_KESHI]);
		Assert.True(Session.Room("anim_kokubankeshi").gameObject.activeSelf);
		// Straight after the use, the animation object is active but the board still has the first
		// texture; the swap only shows after the 1.6 s wait, when the animation object is off
		// again.
		Assert.Same(room.m_ChuboKokubanTexture, board.mainTexture);

		Session.Run("wait 1.6");
		Assert.False(Session.Room("anim_kokubankeshi").gameObject.activeSelf);
		Assert.Same(room.m_ChuboKokubanKeshitaTexture, board.mainTexture);
		Assert.Equal("1", Saved(57));
		Assert.Empty(Engine.s_Errors);
	}

	/// <summary>
	/// Starts with events 20 and 33 to 36 on. Moving to 760 slides the sink door from z -0.7 to 0.
	/// On 740, OK before any tap only plays the lock sound. Taps 2, 0, 1, 3 set event 21, lead to
	/// 741 and turn the upper door. On 750, taps 3, 1, 2, 0 set event 37 and lead to 751. Going to
	/// 730 puts each door back to identity.
	/// </summary>
	[Fact]
	public void TheSinkDoorSlidesAndTheFridgeDoorsOpenToTheirSymbols()
	{
		Session.Start(Session.Save(events: new[] { 20, 33, 34, 35, 36 }));
		Session.Run(Play(726));
		Transform sink = Session.Room("chubo_nagashi_yoko_dai_tobira");
		Near.Equal(new Vector3(0f, 0f, -0.7f), sink.localPosition);
		Session.Run("PanelWall OnScreenButton 760", "wait 1.1");
		Near.Equal(new Vector3(0f, 0f, 0f), sink.localPosition);

		Transform upper = Session.Room("GRP_chubo_reizoko/reizoko_tobira_ue");
		Transform lower = Session.Room("GRP_chubo_reizoko/reizoko_tobira_shita");
		Session.Run("PanelWall OnScreenButton 740", "wait 1.1");
		Assert.Contains("Sound: play LockKeySound", Session.Run("Screen740 OnOKButton"));
		Assert.Contains("events 20 33 34 35 36\n", Session.Run("state"));

		// Here each tap count equals the symbol it gives, the same code that
		// AFridgeSymbolWrapsFromThreeToZero checks against shikake21Pass.
		Session.Run(Taps(740, 0.05f, 2, 0, 1, 3));
		Assert.Contains("events 20 21 33 34 35 36\n", Session.Run("Screen740 OnOKButton", "state"));
		Assert.Equal("1", Saved(21));
		// The move to 741 shows only after the 1.1 s wait that follows OK; the next wait is for
		// the door turn.
		Assert.Contains("screen 741", Session.Run("wait 1.1", "state"));
		Session.Run("wait 1.1");
		Assert.True(Turned(upper.localRotation));
		Session.Run("PanelWall OnScreenButton 730", "wait 1.1");
		Near.Equal(Quaternion.identity, upper.localRotation);

		Session.Run("PanelWall OnScreenButton 750", "wait 1.1");
		Session.Run(Taps(750, 0.05f, 3, 1, 2, 0));
		string state = Session.Run("Screen750 OnOKButton", "wait 1.1", "state");
		Assert.Contains("events 20 21 33 34 35 36 37\n", state);
		Assert.Contains("screen 751", state);
		Assert.Equal("1", Saved(37));
		Session.Run("wait 1.1");
		Assert.True(Turned(lower.localRotation));
		Session.Run("PanelWall OnScreenButton 730", "wait 1.1");
		Near.Equal(Quaternion.identity, lower.localRotation);
		Assert.Empty(Engine.s_Errors);
	}

	/// <summary>
	/// Starts from events 41 to 44, with the dough PAN_YAKUMAE in slot 1 and MITON in slot 2. Using
	/// MITON first changes no events and leaves the door turned. Using the dough sets event 40,
	/// marks it PUT_ITEM, shows it in the oven, shuts the door and moves to 772 within 3.1 s.
	/// </summary>
	[Fact]
	public void TheOvenBakesTheDoughIntoFourBreads()
	{
		Session.Start(Session.Save(events: new[] { 41, 42, 43, 44 }, slots: new[] { Const.Item.PAN_YAKUMAE, Const.Item.MITON }));
		Session.Run(Play(771));
		Transform door = Session.Room("GRP_oven/oven_a_tobira_naka");
		Assert.True(Turned(door.localRotation));

		Assert.Contains("events 41 42 43 44\n", Session.Run("ItemController OnItemButton2", "Screen771 OnUseItemButton", "wait 0.6", "state"));
		Assert.True(Turned(door.localRotation));

		string state = Session.Run("ItemController OnItemButton1", "Screen771 OnUseItemButton", "wait 0.6", "state");
		Assert.Contains("events 40 41 42 43 44\n", state);
		Assert.Equal("1", Saved(40));
		Assert.Contains("slots empty | MITON get", state);
		Assert.Equal(Const.ItemInfo.PUT_ITEM, ApplicationController.itemInfo[Const.Item.PAN_YAKUMAE]);
		Assert.True(Session.Room("GRP_oven/set_item_yakumae_pan").gameObject.activeSelf);
		Near.Equal(Quaternion.identity, door.localRotation);
		Assert.Contains("screen 772", Session.Run("wait 3.1", "state"));

		Assert.Contains("Sound: play LockKeySound", Session.Run("Screen772 OnOKButton"));
		// Dials start at 6 and wrap from 7 to 0, as a count mod 8: four taps give (6 + 4) mod 8 =
		// 2, six give 4, seven give 5 and three give 1. The 0.2 s settle lets each dial turn
		// before the next tap.
		Session.Run(Taps(772, 0.2f, 4, 6, 7, 3));
		Assert.Equal(new[] { 2, 4, 5, 1 }, ApplicationController.shikake45Pass);
		Assert.Contains("events 40 41 42 43 44 45\n", Session.Run("Screen772 OnOKButton", "state"));
		Assert.Equal("1", Saved(45));
		// Gives screen 773's prefab a back target, so the later check shows the game still on 773
		// after OnBackButton while the oven light is on.
		Session.ScreenPrefab(773).m_BackScreenNo = 770;
		Assert.Contains("screen 773", Session.Run("wait 2.2", "PanelWall OnBackButton", "state"));
		Assert.True(Session.Room("GRP_oven/oven_light").gameObject.activeSelf);
		Session.Run("wait 3.1");
		Assert.False(Session.Room("GRP_oven/oven_light").gameObject.activeSelf);
		Assert.True(Session.Room("GRP_oven/yaketa_pan").gameObject.activeSelf);
		Assert.False(Session.Room("GRP_oven/set_item_yakumae_pan").gameObject.activeSelf);
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.PAN_YAKUMAE]);

		Assert.Contains("screen 774", Session.Run("wait 2.2", "state"));
		// OnItemButton2 selects MITON for OnGetItemButton on 774. MITON is deleted, and with slot
		// 1 freed by the dough, the four breads fill slots 1 to 4.
		state = Session.Run("ItemController OnItemButton2", "Screen774 OnGetItemButton", "state");
		Assert.Contains("events 40 41 42 43 44 45 47\n", state);
		Assert.Equal("1", Saved(47));
		Assert.Contains("slots PAN1 get | PAN2 get | PAN3 get | PAN4 get | empty | empty", state);
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.MITON]);
		Assert.False(Session.Room("GRP_oven/yaketa_pan").gameObject.activeSelf);
		Assert.Empty(Engine.s_Errors);
	}

	/// <summary>
	/// LAST_KEY on screen 330 with event 57 already on. Used unselected, it only plays the lock
	/// sound. Selected, it sets event 54 and deletes the key. The key animation ends at its set
	/// pose, and 340 shows with the pad cover turned. Pad code 2, 8, 3, 9 then sets event 58 and
	/// leads to 350, where both doors open before the flash and the clear UI.
	/// </summary>
	[Fact]
	public void TheLastKeyAndTheDoorCodeOpenTheDoorsToTheClear()
	{
		Session.Start(Session.Save(events: new[] { 57 }, slots: new[] { Const.Item.LAST_KEY }));
		Session.Run(Play(330));
		Assert.Contains("Sound: play LockKeySound", Session.Run("Screen330 OnUseItemButton"));
		Assert.Contains("events 57\n", Session.Run("state"));

		string state = Session.Run("ItemController OnItemButton1", "Screen330 OnUseItemButton", "state");
		Assert.Contains("events 54 57\n", state);
		Assert.Equal("1", Saved(54));
		Assert.Contains("slots empty |", state);
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.LAST_KEY]);
		Transform key = Session.Room("GRP_door/anim_open_lastkey");
		Session.Run("wait 2.7");
		Assert.True(key.gameObject.activeSelf);
		Near.Equal(new Vector3(0f, 0f, 0.04f), key.localPosition);
		Near.Equal(Quaternion.Euler(new Vector3(0f, -180f, 180f)), key.localRotation);
		Assert.Contains("screen 340", Session.Run("wait 2.2", "state"));
		Assert.True(Turned(Session.Room("GRP_door/Grp_door_R/door_shikakeTobira").localRotation));

		Session.Run(Pad(2, 8, 3, 9));
		Assert.Contains("events 54 57 58\n", Session.Run("Screen340 OnOKButton", "state"));
		Assert.Equal("1", Saved(58));
		Assert.Contains("screen 350", Session.Run("wait 2.2", "state"));
		Session.Run("wait 1.6");
		Assert.True(Turned(Session.Room("GRP_door/door_L").localRotation));
		Assert.True(Turned(Session.Room("GRP_door/Grp_door_R").localRotation));
		Screen350 last = (Screen350)Object.FindObjectOfType(typeof(Screen350));
		Assert.False(last.m_FlashImageObj.activeSelf);
		Session.Run("wait 2");
		Assert.True(last.m_FlashImageObj.activeSelf);
		float alpha = last.m_FlashImageObj.GetComponent<UnityEngine.UI.Image>().color.a;
		// Between the two 2 s waits the flash image is checked for an alpha strictly between 0.2
		// and 0.8, not at either end.
		Assert.True(alpha > 0.2f && alpha < 0.8f, "alpha " + alpha);
		Assert.Contains("ui title off, game off, clear on", Session.Run("wait 2", "state"));
		Assert.False(last.m_FlashImageObj.activeSelf);
		Assert.Empty(Engine.s_Errors);
	}

	/// <summary>
	/// Only the last four digits count. 2, 8, 3, 9, 1 is wrong. 2, 8, 3 alone is also refused. A
	/// lone 9 after that failed OK is refused too, so the wrong code cleared the earlier digits.
	/// Then 5, 2, 8, 3, 9 keeps 2, 8, 3, 9 and opens the door.
	/// </summary>
	[Fact]
	public void TheDoorPadKeepsTheLastFourDigitsAndAWrongCodeClearsThem()
	{
		Session.Start(Session.Save(events: new[] { 54, 57 }));
		Session.Run(Play(340));

		Session.Run(Pad(2, 8, 3, 9, 1));
		Assert.Contains("Sound: play LockKeySound", Session.Run("Screen340 OnOKButton", "wait 0.1"));
		Session.Run(Pad(2, 8, 3));
		Assert.Contains("Sound: play LockKeySound", Session.Run("Screen340 OnOKButton", "wait 0.1"));
		Session.Run(Pad(9));
		Assert.Contains("Sound: play LockKeySound", Session.Run("Screen340 OnOKButton", "wait 0.1"));
		Assert.Contains("events 54 57\n", Session.Run("state"));

		Session.Run(Pad(5, 2, 8, 3, 9));
		string state = Session.Run("Screen340 OnOKButton", "wait 1.1", "state");
		Assert.Contains("events 54 57 58\n", state);
		Assert.Contains("screen 350", state);
	}

	/// <summary>
	/// Each symbol button is tapped its code value plus 4 times. With symbols starting at 0 and
	/// wrapping from 3 to 0, (c + 4) mod 4 = c; for example, 6 taps give code 2. So the pass array,
	/// the shown sprites and the accepted OK all match the plain code.
	/// </summary>
	[Theory]
	[InlineData(740, 21, 741, new[] { 2, 0, 1, 3 })]
	[InlineData(750, 37, 751, new[] { 3, 1, 2, 0 })]
	public void AFridgeSymbolWrapsFromThreeToZero(int screenNo, int eventNo, int nextScreenNo, int[] code)
	{
		Session.Start(Session.Save(events: new[] { 20, 33, 34, 35, 36 }));
		Session.Run(Play(screenNo));
		Session.Run(Taps(screenNo, 0.05f, code.Select(c => c + 4).ToArray()));
		Assert.Equal(code, screenNo == 740 ? ApplicationController.shikake21Pass : ApplicationController.shikake37Pass);
		// The ternaries take the arrays from whichever screen was found, and fall back to the
		// lower screen when no Screen740 is present.
		Screen740 upper = (Screen740)Object.FindObjectOfType(typeof(Screen740));
		Screen750 lower = (Screen750)Object.FindObjectOfType(typeof(Screen750));
		UnityEngine.UI.Image[] images = upper != null ? upper.m_ZukeiImage : lower.m_ZukeiImage;
		Sprite[] sprites = upper != null ? upper.m_ZukeiSprite : lower.m_ZukeiSprite;
		for (int i = 0; i < code.Length; i++)
		{
			// Each image shows the sprite indexed by its code value.
			Assert.Same(sprites[code[i]], images[i].sprite);
		}

		string state = Session.Run("Screen" + screenNo + " OnOKButton", "wait 1.1", "state");
		Assert.Equal(Const.EventInfo.ON, ApplicationController.eventInfo[eventNo]);
		Assert.Contains("screen " + nextScreenNo, state);
		Assert.Empty(Engine.s_Errors);
	}

	/// <summary>
	/// All dials start at 6. One tap each on dials 1 and 2 gives 7, 7, 6, 6 and turns dial 1 to -45
	/// degrees about x. One more tap wraps dial 1 to 0 at -90 degrees, so the dial turns 45 degrees
	/// for each step from 6. Going to the title and back to play resets the array to all 6 and the
	/// dial to identity.
	/// </summary>
	[Fact]
	public void AnOvenDialWrapsFromSevenToZeroAndEveryRoomSetUpPutsTheDialsBackToSix()
	{
		Session.Start(Session.Save(events: new[] { 40, 41, 42, 43, 44 }));
		Session.Run(Play(772));
		Transform dial = Session.Room("GRP_oven/oven_a_dial_naka_1");
		Session.Run(Taps(772, 0.2f, 1, 1));
		Assert.Equal(new[] { 7, 7, 6, 6 }, ApplicationController.shikake45Pass);
		Near.Equal(Quaternion.Euler(new Vector3(-45f, 90f, 270f)), dial.localRotation);

		Session.Run(Taps(772, 0.2f, 1));
		Assert.Equal(new[] { 0, 7, 6, 6 }, ApplicationController.shikake45Pass);
		Near.Equal(Quaternion.Euler(new Vector3(-90f, 90f, 270f)), dial.localRotation);

		Session.Run("UIController DispTitle", "UIController DispGamePlay", "wait 1.1");
		Assert.Equal(new[] { 6, 6, 6, 6 }, ApplicationController.shikake45Pass);
		Near.Equal(Quaternion.identity, dial.localRotation);
		Assert.Empty(Engine.s_Errors);
	}
}
