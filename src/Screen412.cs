/*
 * Using the selected KEY1 removes it, saves SHIKAKE56 and moves to screen 413; without that item
 * selected it only plays the lock sound and saves nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Screen412 : MonoBehaviour {

	// 棚(A)の引出しのカギを使う
	public void OnUseItemButton() {
		if (ApplicationController.itemInfo[Const.Item.KEY1] != Const.ItemInfo.SELECT_ITEM) {
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
			return;
		}

		// アイテム消失
		GameObject.FindWithTag("ItemController").SendMessage("DeleteItem", Const.Item.KEY1);

		// シカケクリアのセーブ
		ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE56);

		// カギを使用する画面に移動する
		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 413);
	}
}
