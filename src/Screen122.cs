/*
 * When its move ends, screen 122 shows the menu button and, while event SHIKAKE55 is OFF, a star
 * effect that OnDestroy removes again under the same check. Using the TORI_BO item while it is
 * selected consumes it, saves SHIKAKE55, removes the stars and moves to screen 123.
 */
using UnityEngine;

public class Screen122 : ScreenController {

	override protected void MoveEndProc() {
		base.MoveEndProc();

		GameObject.FindWithTag("UIController").SendMessage("DispMenuButton");

		//イベント処理が出ていない場合は、星のエフェクトを出す
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE55] == Const.EventInfo.OFF) {
			GameObject.FindWithTag("RoomController").SendMessage("DispEffStar");
		}
	}

	/// <summary>
	/// Mirrors the OFF check in MoveEndProc, so star deletion is requested in the case where the
	/// stars were displayed.
	/// </summary>
	void OnDestroy() {
		//イベント処理が出ていない場合は、星のエフェクトを消す
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE55] == Const.EventInfo.OFF) {
			GameObject.FindWithTag("RoomController").SendMessage("DeleteEffStar");
		}
	}

	public void OnUseItemButton() {
		//鳥の棒を選択していない場合は使用出来ない
		if(ApplicationController.itemInfo[Const.Item.TORI_BO] != Const.ItemInfo.SELECT_ITEM) {
			// Any item state other than SELECT_ITEM makes the tap do nothing.
			return;
		}

		GameObject.FindWithTag("ItemController").SendMessage("DeleteItem",Const.Item.TORI_BO);

		//イベント処理をSAVEする
		ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE55);

		//星のエフェクトを消去
		GameObject.FindWithTag("RoomController").SendMessage("DeleteEffStar");

		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton",123);
	}
}
