/*
 * Tells the TanaB object to open its box on start, and hands out the SOGANKYO item only while it
 * has never been obtained.
 */
using UnityEngine;

public class Screen422 : MonoBehaviour 
{
	void Start () 
	{
		GameObject.FindWithTag( "TanaB" ).SendMessage( "OpenHako" );
	}

	// 相合鏡ボタンをクリックしたとき
	public void OnGetItemButton()
	{
		// Any state other than NO_ITEM, including already used, blocks a second pickup.
		if( ApplicationController.itemInfo[Const.Item.SOGANKYO] != Const.ItemInfo.NO_ITEM )
		{
			return;
		}

		GameObject.FindWithTag( "ItemController" ).SendMessage( "GetItem", Const.Item.SOGANKYO );
	}
}
