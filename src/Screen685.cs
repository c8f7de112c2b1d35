using UnityEngine;

/// <summary>
/// The chest on the turned table board: KEY2 turns in its lock and the chest opens.
/// </summary>
public class Screen685 : ScreenController
{
	// 宝箱のカギを使う
	public void OnUseItemButton()
	{
		// Without KEY2 selected, only the lock sound plays and the key is kept.
		if( ApplicationController.itemInfo[Const.Item.KEY2] != Const.ItemInfo.SELECT_ITEM )
		{
			GameObject.FindWithTag( "AudioMixerController" ).SendMessage( "PlayLockKeySound" );
			return;
		}

		// アイテム消失
		GameObject.FindWithTag( "ItemController" ).SendMessage( "DeleteItem", Const.Item.KEY2 );

		// シカケクリアのセーブ
		ApplicationController.SaveEventInfoProc( Const.Event.SHIKAKE32 );

		// アイテム選択を非表示にする
		GameObject.FindWithTag( "UIController" ).SendMessage( "SetActiveItemSlot", false );

		// カギを使用するアニメーション
		GrpCafeTable cafeTable	= GameObject.FindWithTag( "CafeTable" ).GetComponent<GrpCafeTable>();
		cafeTable.AnimUseKey2( AnimUseKeyCallBack );
	}

	// カギを使用するアニメーションのコールバック処理
	void AnimUseKeyCallBack()
	{
		GameObject.FindWithTag( "UIController" ).SendMessage( "SetActiveItemSlot", true );

		// 宝箱を開く
		GameObject.FindWithTag( "CafeTable" ).SendMessage( "OpenChestFuta" );
	}
}
