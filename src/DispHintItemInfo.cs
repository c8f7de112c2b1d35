/*
 * Carries an item number plus a position, rotation and scale. The hint classes build one and pass
 * it to the ItemController's DispHintItem message or DispHintDrink call.
 */
using UnityEngine;


public class DispHintItemInfo {
	public int				 itemNo;					// アイテム番号
	public Vector3			 itemPos;					// アイテム座標
	public Vector3			 itemRotate;				// アイテム角度
	public Vector3			 itemScale;					// アイテム表示サイズ

	public DispHintItemInfo(int _itemNo, Vector3 _itemPos, Vector3 _itemRotate, Vector3 _itemScale) {
		itemNo					= _itemNo;
		itemPos					= _itemPos;
		itemRotate				= _itemRotate;
		itemScale				= _itemScale;
	}
}
