/*
 * Shows the button to screen 215 once SHIKAKE49 is on, either at start or right after the use-item
 * action sets it. Using the selected PAN2 item removes it, saves SHIKAKE49 and has the room
 * controller turn panel 2. Otherwise, with the binoculars selected and SHIKAKE10 on, it moves to
 * screen 301.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Screen211 : MonoBehaviour {

	public GameObject m_Screen215ButtonObj;

	// Use this for initialization
	void Start () {
        // 絵画のイベントが発生しているか
		m_Screen215ButtonObj.SetActive(ApplicationController.eventInfo[Const.Event.SHIKAKE49] == Const.EventInfo.ON);
	}
	
	// 使うボタンを押した時の処理
	public void OnUseItemButton() {
		// アイテムが光っているか
		if (ApplicationController.itemInfo[Const.Item.PAN2] == Const.ItemInfo.SELECT_ITEM) {
			// アイテム消失
			GameObject.FindWithTag("ItemController").SendMessage("DeleteItem", Const.Item.PAN2);

			// 絵画はずし
			GameObject.FindWithTag("RoomController").SendMessage("SetTanaNoPan");

			// 絵のイベントをセーブする
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE49);

			// パネル裏返し
			GameObject.FindWithTag("RoomController").SendMessage("TurnPanPrice", 2);

            // ボタンを表示にする
            m_Screen215ButtonObj.SetActive(true);

        } else if (ApplicationController.itemInfo[Const.Item.SOGANKYO] == Const.ItemInfo.SELECT_ITEM &&
                    ApplicationController.eventInfo[Const.Event.SHIKAKE10] == Const.EventInfo.ON) {

            // 双眼鏡で鳥を見る画面に遷移させる
            GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 301);
        }
	}
}
