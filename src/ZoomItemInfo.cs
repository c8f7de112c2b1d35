/*
 * Pairs an item number with a zoom type value.
 */
using UnityEngine;


public class ZoomItemInfo {
	public int				 itemNo;				// アイテム番号
	public int				 zoomType;				// 拡大種類

	public ZoomItemInfo(int _itemNo, int _zoomType) {
		itemNo					= _itemNo;
		zoomType				= _zoomType;
	}
}
