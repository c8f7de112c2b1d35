/*
 * Fits two flower parts here. Each selected part is removed from the items, a sound plays and
 * RoomController runs SetHanaParts. CheckEvent then saves SHIKAKE17 and moves to screen 176 once
 * both parts are in the DELETE_ITEM state.
 */
using UnityEngine;

public class Screen175 : MonoBehaviour {
		
	public void OnUseItemButton() {
		//ハナの部品を選択している場合は使用する
		if(ApplicationController.itemInfo[Const.Item.HANA_PARTS1] == Const.ItemInfo.SELECT_ITEM) {
			GameObject.FindWithTag("ItemController").SendMessage("DeleteItem",Const.Item.HANA_PARTS1);
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySetHanaPartsSound");
			GameObject.FindWithTag("RoomController").SendMessage("SetHanaParts");

			CheckEvent();
		}

		//ハナの部品を選択している場合は使用する
		if(ApplicationController.itemInfo[Const.Item.HANA_PARTS2] == Const.ItemInfo.SELECT_ITEM) {
			GameObject.FindWithTag("ItemController").SendMessage("DeleteItem",Const.Item.HANA_PARTS2);
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySetHanaPartsSound");
			GameObject.FindWithTag("RoomController").SendMessage("SetHanaParts");

			CheckEvent();
		}
	}

	private void CheckEvent() {
		//パーツが無くなったらイベント終了
		if(ApplicationController.itemInfo[Const.Item.HANA_PARTS1] == Const.ItemInfo.DELETE_ITEM &&
			ApplicationController.itemInfo[Const.Item.HANA_PARTS2] == Const.ItemInfo.DELETE_ITEM) {
			//イベント処理をSAVEする
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE17);
			
			GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton",176);
		}
	}
}
