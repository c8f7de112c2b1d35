/*
 * Starts sessions from save texts built by Session.Save, or from screen sizes, and checks the
 * state that results. The tests cover the title shown at startup with the save loaded, button and
 * item slot positions on 3:4 and 9:19 screens, and the room restored from saved events and items.
 * They also check that a new game is written only when SaveGameOn is not 1, that values missing
 * from a save fall back, and that a run's changes return when the prefs file is reloaded. The
 * closing theory sets Screen sizes directly to test GetAspect without a session.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The start, the screen shapes, play and the save; and the rules they rest on.
public class StartTests
{
	[Fact]
	public void StartsOnTheTitleWithTheSaveLoaded()
	{
		// Start returns the startup output, where only the AdGeneration banner appears; the other
		// ad loads appear after the short wait below.
		string output = Session.Start(Session.Save(events: new[] { 9 }, language: Const.Language.JAPANESE));

		string state = Session.Run("state");
		Assert.Contains("ui title on, game off, clear off", state);
		Assert.Contains("camera (0, 0.8, 9) rotation (0, 180, 0) fov 90", state);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Bird").Length);
		Assert.Equal(Const.EventInfo.ON, ApplicationController.eventInfo[9]);
		Assert.Equal(Const.Language.JAPANESE, ApplicationController.language);
		Assert.Contains("Ads: AdGeneration banner shown", output);
		string loaded = Session.Run("wait 0.1");
		Assert.Contains("Ads: banner shown", loaded);
		Assert.Contains("Ads: interstitial loaded", loaded);
		Assert.Contains("Ads: rewarded video loaded", loaded);
		// Startup must leave Engine.s_Errors empty.
		Assert.Empty(Engine.s_Errors);
	}

	[Fact]
	public void ThreeByFourMovesTheButtons()
	{
		// A null save starts without prefs; 1536/2048 = 0.75, the 3:4 shape.
		Session.Start(null, "--screen", "1536x2048");
		UIController ui = Session.Get<UIController>("UIController");
		Assert.True(ApplicationController.onAspect34);
		Near.Equal(new Vector3(-310f, 0f, 0f), ui.m_MenuButtonObj.transform.localPosition);
		Near.Equal(new Vector3(-210f, 0f, 0f), ui.m_MusicButtonObj.transform.localPosition);
		Near.Equal(new Vector3(310f, 0f, 0f), ui.m_HintButtonObj.transform.localPosition);

		// The tests wait 1.1 after DispGamePlay before checking play, and the hint board needs
		// another 0.1 before its buttons are read.
		Session.Run("UIController DispGamePlay", "wait 1.1", "UIController DispHintBoard", "wait 0.1");
		PanelWall panel = Session.Get<PanelWall>("PanelWall");
		Near.Equal(new Vector3(-310f, 0f, 0f), panel.m_LeftButtonObj.transform.localPosition);
		Near.Equal(new Vector3(310f, -165f, 0f), panel.m_UndoButtonObj.transform.localPosition);
		Transform hint = Session.Tagged("HintBoard").transform.GetChild(0);
		Near.Equal(new Vector3(310f, -378f, 0f), hint.Find("HintRightButton").localPosition);
		Near.Equal(new Vector3(-310f, -378f, 0f), hint.Find("HintLeftButton").localPosition);
		// The same slot sits at (-0.375, -0.617) and is scaled by 0.88 on a 9:19 screen.
		Near.Equal(new Vector3(-0.458f, -0.665f, 1f), Session.Get<ItemController>("ItemController").m_ItemSlot[0].transform.localPosition);
	}

	[Fact]
	public void NineByNineteenUsesItsFieldOfView()
	{
		// 2280/1080 is about 2.11, close to 19/9, so this counts as 9:19.
		Session.Start(null, "--screen", "1080x2280");
		UIController ui = Session.Get<UIController>("UIController");
		Assert.True(ApplicationController.onAspect919);
		Near.Equal(new Vector3(0f, 140f, 0f), ui.m_TitleObj.transform.localPosition);
		Near.Equal(new Vector3(0f, -428f, 0f), ui.m_ItemObj.transform.localPosition);

		Session.Run("UIController DispGamePlay", "wait 1.1");
		// Play starts on screen 100, so CameraFor(100) gives the expected view.
		Assert.Equal(Session.CameraFor(100).camera919FOV, Camera.main.fieldOfView);
		ItemController items = Session.Get<ItemController>("ItemController");
		Near.Equal(new Vector3(-0.375f, -0.617f, 1f), items.m_ItemSlot[0].transform.localPosition);
		Near.Equal(new Vector3(0.88f, 0.88f, 0.88f), items.m_ItemSlot[0].transform.localScale);
	}

	[Fact]
	public void PlaySetsTheRoomFromTheSave()
	{
		// KEY1 is held as selectable and OSARA as zoomable; both also fill the first two slots.
		Dictionary<int, int> items = new Dictionary<int, int> { { Const.Item.KEY1, Const.ItemInfo.SELECT_ITEM }, { Const.Item.OSARA, Const.ItemInfo.ZOOM_ITEM } };
		Session.Start(Session.Save(events: new[] { 9, 17 }, items: items, slots: new[] { Const.Item.KEY1, Const.Item.OSARA }));

		string state = Session.Run("UIController DispGamePlay", "wait 1.1", "state");
		RoomController room = Session.Get<RoomController>("RoomController");
		Assert.True(room.m_ItemObj[Const.Item.SOGANKYO].activeSelf);
		// KEY1 is in a slot, so its room copy is hidden.
		Assert.False(room.m_ItemObj[Const.Item.KEY1].activeSelf);
		Assert.Equal(5.4f, Session.Room("blind").localPosition.y);
		Assert.Equal(2.6f, Session.Room("GRP_chubo_door").localPosition.x);
		Assert.Equal("item_KEY1(Clone)", Session.Get<ItemController>("ItemController").m_ItemSlot[0].transform.GetChild(0).name);
		Assert.Contains("slots KEY1 get | OSARA get | empty", state);
		Assert.Contains("screen 100", state);
		Near.Equal(Session.CameraFor(100).cameraPos, Camera.main.transform.localPosition);
		Assert.Contains("music playing", state);
		// ItemInfo is written as a comma list with one entry per item index.
		Assert.StartsWith("0,0,0,0,1,0,0,0,1,", Session.Value("ItemInfo"));
	}

	[Fact]
	public void WithNoSaveANewGameStartsAndIsSaved()
	{
		Session.Start(null);
		// No save flag exists before play begins.
		Assert.Null(Session.Value("SaveGameOn"));

		Session.Run("UIController DispGamePlay");
		Assert.Equal("1", Session.Value("SaveGameOn"));
		Assert.Equal("99", Session.Value("Item1"));
		// A new game writes every event as 0: new int[SHIKAKE60 + 1] joins to that many zeros.
		Assert.Equal(string.Join(",", new int[Const.Event.SHIKAKE60 + 1]), Session.Value("EventInfo"));
	}

	[Fact]
	public void NewGameOnlyWhereNoGameIsSaved()
	{
		string save = Session.Save(events: new[] { 13 }, slots: new[] { Const.Item.KEY1 });
		Session.Start(save);
		Session.Run("UIController DispGamePlay");
		Assert.Equal(Const.EventInfo.ON, ApplicationController.eventInfo[13]);
		Assert.Equal(Const.Item.KEY1, ApplicationController.itemTBL[0]);

		// Only the flag changes, yet play then drops the saved event and slot and writes a fresh
		// game.
		Session.Start(save.Replace("SaveGameOn=1", "SaveGameOn=0"));
		Session.Run("UIController DispGamePlay");
		Assert.Equal(Const.EventInfo.OFF, ApplicationController.eventInfo[13]);
		Assert.Equal(99, ApplicationController.itemTBL[0]);
		Assert.Equal("1", Session.Value("SaveGameOn"));
	}

	[Fact]
	public void ASaveMissingValuesLoadsTheirNewGameValues()
	{
		// This save has three event values, one slot and one drink. Missing events load OFF, other
		// slots load 99, and language falls back to ENGLISH. Item2 fills itemTBL[1], so slot keys
		// count from 1.
		Session.Start("EventInfo=1,0,1\nItem2=8\nDrinkType1=3\n");
		Assert.Equal(Const.EventInfo.ON, ApplicationController.eventInfo[2]);
		Assert.Equal(Const.EventInfo.OFF, ApplicationController.eventInfo[3]);
		Assert.Equal(Const.ItemInfo.NO_ITEM, ApplicationController.itemInfo[0]);
		Assert.Equal(new[] { 99, 8, 99, 99, 99, 99 }, ApplicationController.itemTBL);
		Assert.Equal(Const.DrinkType.Coffee, ApplicationController.drinkType1);
		Assert.Equal(Const.Language.ENGLISH, ApplicationController.language);
	}

	[Fact]
	public void WhatARunChangesIsThereAtTheNextStart()
	{
		Session.Start(Session.Save(slots: new[] { Const.Item.DRINK }));
		Session.Run("UIController DispGamePlay", "wait 1.1", "PanelWall OnScreenButton 613", "wait 2.1", "ItemController GetItem 8", "ZoomItemBoard OnCloseButton", "wait 0.3",
			"ItemController OnItemButton2", "UIController DispZoomMemoBoard");
		// Runner.Finish runs before the state and the prefs file are read.
		Runner.Finish();
		string before = Session.Run("state");
		Assert.Contains("events 10", before);
		Assert.Contains("drink Milk + None", before);

		// The next start loads the prefs file this run wrote, so the same events, drink and slots
		// must come back.
		Session.Start(File.ReadAllText(Session.Prefs));
		Assert.Equal(Const.ItemInfo.SELECT_ITEM, ApplicationController.itemInfo[Const.Item.KEY1]);
		string after = Session.Run("UIController DispGamePlay", "state");
		Assert.Contains("slots DRINK get | KEY1 get | empty", after);
		Assert.Contains("events 10", after);
		Assert.Contains("drink Milk + None", after);
	}

	[Theory]
	[InlineData(1536, 2048, true, false)]
	[InlineData(1080, 1920, false, false)]
	[InlineData(1080, 2280, false, true)]
	[InlineData(1200, 1920, false, false)]
	public void AspectChecks(int width, int height, bool aspect34, bool aspect919)
	{
		// Screen size is set directly; 1080x1920 and 1200x1920 match neither shape.
		Screen.width = width;
		Screen.height = height;
		GetAspect aspect = new GetAspect();
		Assert.Equal(aspect34, aspect.CheckAspect34());
		Assert.Equal(aspect919, aspect.CheckAspect919());
	}
}
