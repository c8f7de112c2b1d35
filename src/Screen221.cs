/*
 * At start, the screen 226 button is shown only if SHIKAKE51 is on. Using the selected PAN4 item
 * removes it, saves SHIKAKE51, turns panel 4 and shows that button at once, without the screen
 * having to start again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Screen221 : MonoBehaviour {

	public GameObject m_Screen226ButtonObj;

	// Use this for initialization
	void Start () {
        // 絵画のイベントが発生しているか
		m_Screen226ButtonObj.SetActive(ApplicationController.eventInfo[Const.Event.SHIKAKE51] == Const.EventInfo.ON);
	}
	
	// 使うボタンを押した時の処理
	public void OnUseItemButton() {
		// アイテムが光っているか
		if (ApplicationController.itemInfo[Const.Item.PAN4] == Const.ItemInfo.SELECT_ITEM) {
			// アイテム消失
			GameObject.FindWithTag("ItemController").SendMessage("DeleteItem", Const.Item.PAN4);

			// 絵画はずし
			GameObject.FindWithTag("RoomController").SendMessage("SetTanaNoPan");

			// 絵のイベントをセーブする
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE51);

			// 絵の裏面を表示する
			GameObject.FindWithTag("RoomController").SendMessage("TurnPanPrice", 4);

            // ボタンを表示にする
            m_Screen226ButtonObj.SetActive(true);
        }
	}
}
