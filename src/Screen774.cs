/*
 * Opens the oven door on arrival and lets the player take the baked bread. This works only if the
 * player does not already hold PAN1 and has MITON selected.
 */
using UnityEngine;

public class Screen774 : ScreenController 
{
	protected override void Start()
	{
		//--オーブン扉後ろ見せる
		GameObject.FindWithTag("Oven").SendMessage("OpenTobira");

		base.Start();
	}

	public void OnGetItemButton()
	{
		//--焼けたパンを持っている場合は何もしない
		if (ApplicationController.itemInfo[Const.Item.PAN1] != Const.ItemInfo.NO_ITEM)
		{
			return;
		}

		//--耐熱グローブをセレクトしていない場合は何もしない
		if (ApplicationController.itemInfo[Const.Item.MITON] != Const.ItemInfo.SELECT_ITEM)
		{
			return;
		}

		//--パン取り出しのイベント情報を保存
		ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE47);

		//--耐熱グローブ消去
		GameObject.FindWithTag("ItemController").SendMessage("DeleteItem", Const.Item.MITON);

		//--焼けたパンを消す
		GameObject.FindWithTag("Oven").SendMessage("GetBakePan");
		
		//--焼けたパンを持つ
		GameObject.FindWithTag("ItemController").SendMessage("GetItem", Const.Item.PAN1);
	}
}
