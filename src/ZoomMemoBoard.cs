/*
 * Memo pop-up. On Start it hides the menu buttons, plays the memo sound, optionally fires an
 * event, and zooms MEMO_HINT_SOGANKYO whatever the event settings are. Closing mirrors
 * ZoomBookBoard but also sends DeleteZoomItemProc.
 */
using UnityEngine;
using DG.Tweening;

public class ZoomMemoBoard : MonoBehaviour
{
	public bool m_OnEvent = false;
	public int m_EventNo = 0;

	public GameObject m_CloseImageObj;

	bool m_OnButton = false;

	// Use this for initialization
	void Start()
	{
		//メニューボタンを表示しない
		GameObject.FindWithTag("UIController").SendMessage("UnDispMenuButtonForZoomBoard");
		//メモを開く音
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenMemoSound");

		//イベント起動をする場合
		if (m_OnEvent)
		{
			//起動していない場合
			if (ApplicationController.eventInfo[m_EventNo] == Const.EventInfo.OFF)
			{
				// The event is saved only while its eventInfo entry is OFF, so reopening the memo
				// does not save it again. m_EventNo must be a valid index into eventInfo.
				ApplicationController.SaveEventInfoProc(m_EventNo);
			}
		}
		GameObject.FindWithTag("ItemController").SendMessage("ZoomItemProc", Const.Item.MEMO_HINT_SOGANKYO);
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
				//メニューボタンを表示する
				GameObject.FindWithTag("UIController").SendMessage("DispMenuButtonForZoomBoard");
				Destroy(this.gameObject);
			});
	}
}
