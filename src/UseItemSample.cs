/*
 * Button handler that deletes the card key through ItemController. It acts only while that item's
 * state is SELECT_ITEM and otherwise does nothing.
 */
using DG.Tweening;
using UnityEngine;

public class UseItemSample : MonoBehaviour
{
	public void OnUseItemButton()
	{
		//正しいアイテムが呼ばれていない場合はリターン
		if (ApplicationController.itemInfo[Const.Item.CARD_KEY]
			!= Const.ItemInfo.SELECT_ITEM)
		{
			return;
		}
		//使用後削除するアイテムを決め打ち
		GameObject.FindWithTag("ItemController")
			.SendMessage("DeleteItem", Const.Item.CARD_KEY);
	}
}
