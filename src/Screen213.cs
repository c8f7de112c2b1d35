/*
 * Using the selected PAN3 item removes it, updates the shelf through the room controller, saves
 * SHIKAKE50 and turns panel 3; with any other selection the button does nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Screen213 : MonoBehaviour {

	// 使うボタンを押した時の処理
	public void OnUseItemButton() {
		// アイテムが光っているか
		if (ApplicationController.itemInfo[Const.Item.PAN3] == Const.ItemInfo.SELECT_ITEM) {
			// アイテム消失
			GameObject.FindWithTag("ItemController").SendMessage("DeleteItem", Const.Item.PAN3);

			// 絵画を取る
			GameObject.FindWithTag("RoomController").SendMessage("SetTanaNoPan");

			// 絵のイベントをセーブする
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE50);

			// 絵の裏面を表示する
			GameObject.FindWithTag("RoomController").SendMessage("TurnPanPrice", 3);
		}
	}
}
