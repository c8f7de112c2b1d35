/*
 * Book pop-up. Start hides the menu buttons and plays the page-turn sound. The close button plays
 * a tap sound and punches the close icon for 0.2 seconds, then restores the menu buttons and
 * destroys the board.
 */
using UnityEngine;
using DG.Tweening;

public class ZoomBookBoard : MonoBehaviour
{
	public GameObject m_CloseImageObj;

	bool m_OnButton = false;

	// Use this for initialization
	void Start()
	{
		//メニューボタンを表示しない
		GameObject.FindWithTag("UIController").SendMessage("UnDispMenuButtonForZoomBoard");
		//本を開く音
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayBookTurnPageSound");
	}

	public void OnCloseButton()
	{
		if (m_OnButton)
		{
			return;
		}
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

		// The flag latches on the first tap, so taps during the punch tween queue no second close.
		m_OnButton = true;
		m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0).OnComplete(
			() =>
			{
				//メニューボタンを表示する
				GameObject.FindWithTag("UIController").SendMessage("DispMenuButtonForZoomBoard");
				Destroy(this.gameObject);
			});
	}
}
