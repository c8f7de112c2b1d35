/*
 * Using the selected LAST_KEY removes it, saves SHIKAKE54 and moves to screen 331; with any other
 * selection it only plays the lock sound and nothing is saved.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Screen330 : MonoBehaviour {
	// 使うボタンを押した時の処理
	public void OnUseItemButton() {
		if (ApplicationController.itemInfo[Const.Item.LAST_KEY] != Const.ItemInfo.SELECT_ITEM) {
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
			return;
		}

		// アイテム消失
		GameObject.FindWithTag("ItemController").SendMessage("DeleteItem", Const.Item.LAST_KEY);

		// シカケクリアのセーブ
		ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE54);

		// パネルに裏面を表示する画面に移動する
		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 331);
	}
}
