/*
 * Edits loaded screen prefabs through Session.ScreenPrefab to set move targets, then checks the
 * screen, move buttons and camera that PanelWall's commands lead to. The prefab edits come before
 * DispGamePlay, ahead of any moves. The second test fills the six item slots through
 * ItemController and checks selection, zoom and the overflow message.
 */
using UnityEngine;
using Xunit;

// Moving between screens, and taking, selecting and zooming items.
public class PlayTests
{
	/// <summary>
	/// Screen 110 goes back to 100, or to 150 once event SHIKAKE7 is on. Halfway through the move,
	/// the new screen is already built but the camera is not yet at 110's place; after the rest of
	/// the wait, it is. With onMoveLock set, a move to 110 leaves the game on 150.
	/// </summary>
	[Fact]
	public void MovesFollowTheScreensTargets()
	{
		Session.Start(Session.Save());
		ScreenController home = Session.ScreenPrefab(100);
		home.m_LeftScreenNo = 200;
		home.m_RightScreenNo = 300;
		ScreenController shelf = Session.ScreenPrefab(110);
		shelf.m_BackScreenNo = 100;
		shelf.m_OnEventBack = true;
		shelf.m_EventNo = Const.Event.SHIKAKE7;
		shelf.m_EventBackScreenNo = 150;
		Assert.Contains("move buttons left, right", Session.Run("UIController DispGamePlay", "wait 1.1", "state"));

		Session.Run("PanelWall OnScreenButton 110", "wait 0.5");
		Assert.Equal("Screen110(Clone)", Session.Get<PanelWall>("PanelWall").m_PanelWallCanvasParent.GetChild(0).name);
		Assert.NotEqual(Session.CameraFor(110).cameraPos.z, Camera.main.transform.localPosition.z);
		string state = Session.Run("wait 0.6", "state");
		Assert.Contains("screen 110", state);
		Assert.Contains("move buttons back", state);
		Near.Equal(Session.CameraFor(110).cameraPos, Camera.main.transform.localPosition);
		Near.Equal(Quaternion.Euler(Session.CameraFor(110).cameraRotate), Camera.main.transform.localRotation);
		Assert.Equal(Session.CameraFor(110).cameraFOV, Camera.main.fieldOfView);

		Assert.Contains("screen 100", Session.Run("PanelWall OnBackButton", "wait 1.1", "state"));
		Assert.Contains("screen 300", Session.Run("PanelWall OnRightButton", "wait 1.1", "state"));

		ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE7);
		Assert.Contains("screen 150", Session.Run("PanelWall OnScreenButton 110", "wait 1.1", "PanelWall OnBackButton", "wait 1.1", "state"));

		ApplicationController.onMoveLock = true;
		Assert.Contains("screen 150", Session.Run("PanelWall OnScreenButton 110", "wait 1.1", "state"));
	}

	/// <summary>
	/// GetItem puts an item in the first empty slot and zooms it. A first tap on that slot selects
	/// it with an orange frame, and a second tap zooms it. With all six slots full, a seventh item
	/// prints ITEM OVER, and itemTBL keeps the six in the order they were got.
	/// </summary>
	[Fact]
	public void ItemsFillSlotsAndZoom()
	{
		Session.Start(Session.Save());
		Session.Run("UIController DispGamePlay", "wait 1.1");
		ItemController items = Session.Get<ItemController>("ItemController");

		string state = Session.Run("ItemController GetItem 8", "state");
		Assert.Contains("boards ZoomItemBoard", state);
		Assert.Contains("slots KEY1 zoom | empty", state);
		Assert.Contains("slots KEY1 get | empty", Session.Run("ZoomItemBoard OnCloseButton", "wait 0.3", "state"));

		Assert.Contains("slots KEY1 select", Session.Run("ItemController OnItemButton1", "state"));
		Color orange = new Color32(0xFF, 0x84, 0x00, 0xFF);
		Assert.Equal(orange, items.m_FrameImage[0].color);
		state = Session.Run("ItemController OnItemButton1", "state");
		Assert.Contains("slots KEY1 zoom", state);
		Assert.Contains("boards ZoomItemBoard", state);
		Assert.Contains("slots KEY1 get", Session.Run("ZoomItemBoard OnCloseButton", "wait 0.3", "state"));

		Session.Run("ItemController GetItem 4", "ItemController GetItem 5", "ItemController GetItem 6", "ItemController GetItem 7", "ItemController GetItem 9");
		Assert.Contains("ITEM OVER", Session.Run("ItemController GetItem 10"));
		Assert.Equal(new[] { 8, 4, 5, 6, 7, 9 }, ApplicationController.itemTBL);
		Assert.Equal(1, items.m_ItemSlot[5].transform.childCount);
	}
}
