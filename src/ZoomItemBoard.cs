/*
 * Controls the pop-up that shows one zoomed item. On Start it hides the menu buttons through
 * UIController. DispItem, which UIController sends right after creation, forwards the item number
 * to ItemController's ZoomItemProc. Closing punches the close icon, then drops the zoom, returns
 * the zoomed slot to GET_ITEM and restores the menu buttons before the board destroys itself.
 */
using UnityEngine;
using DG.Tweening;

public class ZoomItemBoard : MonoBehaviour
{
	public GameObject m_CloseImageObj;

	bool m_OnButton = false;

	// Use this for initialization
	void Start()
	{
		//メニューボタンを表示しない
		GameObject.FindWithTag("UIController").SendMessage("UnDispMenuButtonForZoomBoard");
	}

	/// <summary>
	/// OnDestroy also runs KaijoZoomItem, so a board destroyed from outside still releases its
	/// slot. A button close runs it twice: the second pass flips only a slot still marked
	/// ZOOM_ITEM, but it sends ClearFrameImage again.
	/// </summary>
	void OnDestroy()
	{
		//拡大アイテムの開き処理
		KaijoZoomItem();
	}

	//拡大アイテムの開き処理
	void KaijoZoomItem()
	{
		for (int i = 0; i < ApplicationController.itemInfo.Length; i++)
		{
			if (ApplicationController.itemInfo[i] == Const.ItemInfo.ZOOM_ITEM)
			{
				ApplicationController.itemInfo[i] = Const.ItemInfo.GET_ITEM;
				ApplicationController.SaveItemInfoProc();
				break;
			}
		}

		GameObject.FindWithTag("ItemController")
			.SendMessage("ClearFrameImage");
	}

	//アイテム表示処理
	void DispItem(ZoomItemInfo _info)
	{
		GameObject.FindWithTag("ItemController")
			.SendMessage("ZoomItemProc", _info.itemNo);
	}

	public void OnItemButton()
	{
	}

	//アイテムを変更する処理
	void ChangeItemProc(int _beforeItem, int _afterItem)
	{
		//スロットのアイテム変更処理
		ApplicationController.itemInfo[_beforeItem] = Const.ItemInfo.DELETE_ITEM;
		ApplicationController.itemInfo[_afterItem] = Const.ItemInfo.ZOOM_ITEM;
		ApplicationController.SaveItemInfoProc();
		// Replaces only the first table entry equal to _beforeItem. If none matches, the table
		// stays as it is.
		for (int i = 0; i < ApplicationController.itemTBL.Length; i++)
		{
			if (ApplicationController.itemTBL[i] == _beforeItem)
			{
				ApplicationController.itemTBL[i] = _afterItem;
				break;
			}
		}
	}

	public void OnCloseButton()
	{
		if (m_OnButton)
		{
			return;
		}

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

		m_OnButton = true;
		m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0).OnComplete(
			() =>
			{
				GameObject.FindWithTag("ItemController").SendMessage("DeleteZoomItemProc");
				//拡大アイテムの開き処理
				KaijoZoomItem();
				//メニューボタンを表示する
				GameObject.FindWithTag("UIController").SendMessage("DispMenuButtonForZoomBoard");
				Destroy(this.gameObject);
			});
	}
}
