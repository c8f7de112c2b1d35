/*
 * Using the OSARA item while it is selected saves event SHIKAKE13, removes the item and starts
 * MoveScreen. MoveScreen hides the move and menu buttons, waits half a second and then switches to
 * screen 121.
 */
using UnityEngine;
using System.Collections;

public class Screen125 : MonoBehaviour {

	public void OnUseItemButton() {
		//お皿を選択していない場合は使用出来ない
		if(ApplicationController.itemInfo[Const.Item.OSARA] != Const.ItemInfo.SELECT_ITEM) {
			return;
		}

		//イベント処理をSAVEする
		ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE13);

		GameObject.FindWithTag("ItemController").SendMessage("DeleteItem",Const.Item.OSARA);

		StartCoroutine("MoveScreen");
	}

	private IEnumerator MoveScreen() {
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");
		GameObject.FindWithTag("UIController").SendMessage("UnDispMenuButton");

		yield return new WaitForSeconds(0.5f);

		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton",121);
	}
}
