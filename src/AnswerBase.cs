/*
 * Drives a paged answer view. Start finds the arrow and close buttons and one child per page,
 * hides every page, lets the subclass back up scene state, then shows page 0. Each page change
 * runs DispPage, which clears the previous hint item, calls the subclass's SetObjectState, moves
 * the camera, updates the arrows and may save an event flag. Closing calls RestoreGameObject, then
 * asks the parent to close.
 */
using UnityEngine;
using DG.Tweening;

public class AnswerBase : MonoBehaviour {

	private GameObject[] m_PageObj;
	private int m_PageCount;
	public bool m_OnEvent;
	public int m_EventNo;
	public int m_SaveEventPageNo;
	protected int m_PageNo;
	private bool m_OnButton;

	private GameObject m_RightButtonObj;
	private GameObject m_LeftButtonObj;
	private GameObject m_CloseImageObj;

	/// <summary>
	/// One entry per page: the array length sets the page count, and each value is the screen
	/// number whose camera pose that page uses.
	/// </summary>
	public int[] m_ScreenNo = new int[2];

	void Start() {

		m_RightButtonObj = gameObject.transform.Find("HintRightButton").gameObject;
		m_LeftButtonObj = gameObject.transform.Find("HintLeftButton").gameObject;
		m_CloseImageObj = gameObject.transform.Find("HintCloseButton/CloseImage").gameObject;
		if(ApplicationController.onAspect34) {
			m_RightButtonObj.transform.localPosition = new Vector3(310f, -378f, 0f);
			m_LeftButtonObj.transform.localPosition = new Vector3(-310f, -378f, 0f);
		}

		m_PageCount = m_ScreenNo.Length;
		m_PageObj = new GameObject[m_PageCount];

		for(int i = 0; i < m_PageObj.Length; i++) {
			// Children must be named Page1 to PageN; a two-entry m_ScreenNo needs Page1 and Page2.
			string s = "Page" + (i + 1);
			m_PageObj[i] = gameObject.transform.Find(s).gameObject;
		}
		for(int i = 0; i < m_PageObj.Length; i++) {
			m_PageObj[i].SetActive(false);
		}

		BackUpGameObjectState();
		DispPage();
	}

	void DispPage() {
		m_PageObj[m_PageNo].SetActive(true);
		GameObject.FindWithTag("ItemController").SendMessage("DeleteHintItem");
		SetObjectState();
		SetCameraPos();
		SetDispButton();
		SaveEventInfo();
	}

	protected virtual void BackUpGameObjectState() {
	}

	private void SetCameraPos() {

		SetCameraPos script = new SetCameraPos();
		ScreenCameraInfo scameraInfo = script.ScreenPos(m_ScreenNo[m_PageNo]);
		GameObject MainCamera = Camera.main.gameObject;
		MainCamera.transform.localPosition = scameraInfo.cameraPos;
		MainCamera.transform.localRotation = Quaternion.Euler(scameraInfo.cameraRotate);
		if(ApplicationController.onAspect919) {
			MainCamera.GetComponent<Camera>().fieldOfView = scameraInfo.camera919FOV;
		}
		else {
			MainCamera.GetComponent<Camera>().fieldOfView = scameraInfo.cameraFOV;
		}
	}

	private void SetDispButton() {

		m_RightButtonObj.SetActive(false);
		m_LeftButtonObj.SetActive(false);
		// With three pages, index 0 shows only the right arrow, index 1 shows both arrows and
		// index 2 shows only the left.
		int max = m_PageObj.Length - 1;
		if(m_PageNo < max) {
			m_RightButtonObj.SetActive(true);
		}
		if(m_PageNo > 0) {
			m_LeftButtonObj.SetActive(true);
		}
	}

	void OnRightButton() {
		// m_OnButton blocks further taps until the 0.1 second punch tween completes and the page
		// has changed.
		if(m_OnButton) {
			return;
		}
		m_OnButton = true;
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		Transform imageTransform = m_RightButtonObj.transform.Find("RightImageObj").transform;
		imageTransform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.1f, 1, 0f)
			.OnComplete(() => {
				m_PageObj[m_PageNo].SetActive(false);
				m_PageNo++;
				DispPage();
				m_OnButton = false;
			});
	}

	protected virtual void SetObjectState() {
	}

	/// <summary>
	/// 解答ボードイベントの情報をセーブする
	/// </summary>
	void SaveEventInfo() {

		if(!m_OnEvent) {
			return;
		}
		// m_SaveEventPageNo is one-based and 0 turns saving off. For example, a value of 2 saves
		// when index 1 is shown, and only while the event is still OFF.
		if(m_SaveEventPageNo == 0) {
			return;
		}
		if(m_SaveEventPageNo == (m_PageNo + 1) && ApplicationController.eventInfo[m_EventNo] == Const.EventInfo.OFF) {
			ApplicationController.SaveEventInfoProc(m_EventNo);
		}
	}

	void OnLeftButton() {
		if(m_OnButton) {
			return;
		}
		m_OnButton = true;
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		Transform imageTransform = m_LeftButtonObj.transform.Find("LeftImageObj").transform;
		imageTransform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.1f, 1, 0f)
			.OnComplete(() => {
				m_PageObj[m_PageNo].SetActive(false);
				m_PageNo--;
				DispPage();
				m_OnButton = false;
			});
	}

	/// <summary>
	/// クローズボタンが押された時の処理
	/// </summary>
	void OnCloseButton() {
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.1f, 1, 0f)
			.OnComplete(() => {
				// Scene objects are put back before the parent restores the camera and destroys
				// the board.
				RestoreGameObject();
				transform.parent.SendMessage("CloseProc");
			});
	}


	protected virtual void RestoreGameObject() {
	}
}
