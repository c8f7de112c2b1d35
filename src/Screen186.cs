/*
 * Opens the register drawer when the screen starts. The get-item button gives LAST_KEY only while
 * its item state is NO_ITEM, so repeat presses after pickup do nothing.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Screen186 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// 引き出しを開ける
		GameObject.FindWithTag("Regi").SendMessage("OpenRegiHikidashi");
	}

	// アイテム獲得ボタンを押した時の処理
    public void OnGetItemButton() {
        if (ApplicationController.itemInfo[Const.Item.LAST_KEY] == Const.ItemInfo.NO_ITEM) {
            // ラストキー獲得
            GameObject.FindWithTag("ItemController").SendMessage("GetItem", Const.Item.LAST_KEY);
        }
    }
}
