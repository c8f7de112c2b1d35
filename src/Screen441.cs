/*
 * Using PAN1 while it is selected deletes it, changes the shelf, records SHIKAKE48 and asks
 * RoomController to turn the price with argument 1.
 */
using UnityEngine;

public class Screen441 : MonoBehaviour 
{
	// パン１を使うボタンをクリックしたとき
	public void OnUseItemButton()
	{
		// 選択中のアイテムでなければ戻る
		if( ApplicationController.itemInfo[Const.Item.PAN1] != Const.ItemInfo.SELECT_ITEM )
		{
			// An item that is only held, not selected, does nothing.
			return;
		}

		// アイテムの削除
		GameObject.FindWithTag( "ItemController" ).SendMessage( "DeleteItem", Const.Item.PAN1 );

		// パンの棚を表示
		GameObject.FindWithTag( "RoomController" ).SendMessage( "SetTanaNoPan" );

		// シカケ48解除
		ApplicationController.SaveEventInfoProc( Const.Event.SHIKAKE48 );

		// パンの向きを変える
		GameObject.FindWithTag( "RoomController" ).SendMessage( "TurnPanPrice", 1 );
	}
}
