/*
 * Base component for a multi-page hint panel. Start finds the buttons and the Page1..PageN
 * children, where N is the length of m_ScreenNo, picks the starting page, lets the subclass back
 * up scene state, then shows that page. Each page change runs DispPage, which activates the page,
 * clears the previous hint item, calls the subclass's SetObjectState, moves the main camera,
 * updates the buttons, and may record an event. Button handlers play a tap sound and a short punch
 * tween, and act when the tween completes.
 */
using UnityEngine;
using DG.Tweening;
using Ad;

public class HintBase : MonoBehaviour {
	public int m_HintScreenNo;
	public int m_StartPageNo;
	public bool m_OnAnswer;
	public bool m_OnEvent;
	public int m_EventNo;
	public int m_SaveEventPageNo;

	private int m_PageCount;
	protected int m_PageNo;

	/// <summary>
	/// Holds one screen number per page. Its length sets how many PageN children Start looks for,
	/// and each entry picks the camera setup for its page.
	/// </summary>
	public int[] m_ScreenNo = new int[2];
	GameObject[] m_PageObj = new GameObject[2];
	/// <summary>
	/// Set while a button tween runs, so further taps on the right, left or answer button are
	/// ignored until it completes.
	/// </summary>
	private bool m_OnButton;
	GameObject m_RightButtonObj;
	GameObject m_LeftButtonObj;
	GameObject m_AnswerButtonObj;
	GameObject m_CloseImageObj;

	void Start(){
		m_RightButtonObj = gameObject.transform.Find("HintRightButton").gameObject;
		m_LeftButtonObj = gameObject.transform.Find("HintLeftButton").gameObject;
		m_AnswerButtonObj = gameObject.transform.Find("HintAnswerButton").gameObject;
		m_CloseImageObj = gameObject.transform.Find("HintCloseButton/CloseImage").gameObject;

		//4:3対応
		if (ApplicationController.onAspect34) {
			// In 4:3 the right and answer buttons share one position. SetDispButton never shows
			// both, since right needs a page before the last and answer needs the last page.
			m_RightButtonObj.transform.localPosition = new Vector3 (310f, -378f, 0f);
			m_LeftButtonObj.transform.localPosition = new Vector3 (-310f, -378f, 0f);
			m_AnswerButtonObj.transform.localPosition = new Vector3 (310f, -378f, 0f);
		}
		m_PageCount = m_ScreenNo.Length;
		m_PageObj = new GameObject[m_PageCount];

		for (int i = 0; i < m_PageObj.Length; i++) {
			string strObj = "Page" + (i+1);
			m_PageObj [i] = gameObject.transform.Find (strObj).gameObject;
		}

		for (int i = 0; i < m_PageObj.Length; i++) {
			m_PageObj[i].SetActive (false);
		}

		// The panel starts at m_StartPageNo, which is one-based, only when it is opened on its own
		// screen. Otherwise it begins at the first page.
		if (m_HintScreenNo != 0 && ApplicationController.nowScreenNo == m_HintScreenNo) {
			m_PageNo = m_StartPageNo - 1;
		} else {
			m_PageNo = 0;
		}
		// Backup runs before the first DispPage, so subclasses save the scene's pose before any
		// page changes it.
		BackUpGameObjectState ();
		DispPage ();
	}

	/// <summary>
	/// ページ表示
	/// </summary>
	private void DispPage(){
		m_PageObj [m_PageNo].SetActive (true);
		// The item is cleared before SetObjectState, so an item shown by the previous page
		// disappears, for example when going back to a page that shows none.
		GameObject.FindWithTag ("ItemController").SendMessage ("DeleteHintItem");
		SetObjectState ();
		SetCameraPos ();
		SetDispButton ();
		SaveEventInfo ();
	}

	protected virtual void BackUpGameObjectState() {
	}

	/// <summary>
	/// カメラ位置を設定する
	/// </summary>
	private void SetCameraPos (){
		SetCameraPos setCameraPos = new SetCameraPos();
		// The page's screen number is looked up for camera position, rotation and FOV, and the
		// 9:19 flag picks the alternate FOV.
		ScreenCameraInfo screenCameraInfo = setCameraPos.ScreenPos (m_ScreenNo[m_PageNo]);
		GameObject cameraObj = Camera.main.gameObject;
		cameraObj.transform.localPosition = screenCameraInfo.cameraPos;
		cameraObj.transform.localRotation = Quaternion.Euler (screenCameraInfo.cameraRotate);

		if (ApplicationController.onAspect919) {
			cameraObj.GetComponent<Camera>().fieldOfView = screenCameraInfo.camera919FOV;
		} else {
			cameraObj.GetComponent<Camera>().fieldOfView = screenCameraInfo.cameraFOV;
		}
	}

	/// <summary>
	/// ボタンの表示状態を設定する
	/// </summary>
	private void SetDispButton(){
		m_RightButtonObj.SetActive (false);
		m_LeftButtonObj.SetActive (false);
		m_AnswerButtonObj.SetActive (false);

		// With two pages maxPage is 1. Page 0 shows only the right button; page 1 shows the left
		// button, plus the answer button when m_OnAnswer is set.
		int maxPage = m_PageObj.Length - 1;
		if (m_PageNo < maxPage) {
			m_RightButtonObj.SetActive (true);
		} 
		if(m_PageNo > 0){
			m_LeftButtonObj.SetActive (true);
		}
		if (m_OnAnswer && m_PageNo == maxPage) {
			m_AnswerButtonObj.SetActive (true);
		}
	}

	private void OnRightButton(){
		if (m_OnButton) {
			return;
		}
		m_OnButton = true;
		GameObject.FindWithTag ("AudioMixerController").SendMessage ("PlaySystemButtonTapSound");
		m_RightButtonObj.transform.Find ("RightImageObj").transform.DOPunchScale (new Vector3 (0.5f, 0.5f, 0.5f), 0.1f, 1, 0f).OnComplete (() =>{
			// The page changes in the tween's completion callback, after the 0.1 second punch.
			m_PageObj[m_PageNo].SetActive(false);
			m_PageNo ++;
			DispPage();
			m_OnButton = false;
		});
	}

	protected virtual void SetObjectState(){}

	private void SaveEventInfo(){
		if(!m_OnEvent){
			return;
		}
		if(m_SaveEventPageNo == 0){
			return;
		}
		// m_SaveEventPageNo is one-based, and 0 turns saving off. The event is saved only while
		// its state is still OFF, so revisiting the page does not save it again.
		if (m_SaveEventPageNo == m_PageNo + 1 && ApplicationController.eventInfo [m_EventNo] == Const.EventInfo.OFF) {
			ApplicationController.SaveEventInfoProc (m_EventNo);
		}
	}

	private void OnLeftButton(){
		if (m_OnButton) {
			return;
		}
		m_OnButton = true;
		GameObject.FindWithTag ("AudioMixerController").SendMessage ("PlaySystemButtonTapSound");
		m_LeftButtonObj.transform.Find ("LeftImageObj").transform.DOPunchScale (new Vector3 (0.5f, 0.5f, 0.5f), 0.1f, 1, 0f).OnComplete (() => {
			m_PageObj [m_PageNo].SetActive (false);
			m_PageNo--;
			DispPage ();
			m_OnButton = false;
		});
	}

	private void OnAnserButton (){
		if (m_OnButton) {
			return;
		}
		m_OnButton = true;
		GameObject.FindWithTag ("AudioMixerController").SendMessage ("PlaySystemButtonTapSound");
		m_AnswerButtonObj.transform.Find("AnswerImageObj").transform.DOPunchScale (new Vector3 (0.5f, 0.5f, 0.5f), 0.1f, 1, 0f).OnComplete (() =>{
			// Debug builds send DispAnswerBoard; other builds send DispWatchAdsAnswerBoard
			// instead.
			if(Debug.isDebugBuild){
				GameObject.FindWithTag ("UIController").SendMessage ("DispAnswerBoard");
			}else{
				GameObject.FindWithTag ("UIController").SendMessage ("DispWatchAdsAnswerBoard");
			}
			m_OnButton = false;
		});
	}

	private void OnCloseButton() {
		GameObject.FindWithTag ("AudioMixerController").SendMessage ("PlaySystemButtonTapSound");
		m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.1f, 1, 0f).OnComplete (()=>{
			transform.parent.SendMessage("CloseProc");
		});
	}


	protected virtual void RestoreGameObject(){}

}
