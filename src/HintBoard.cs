using UnityEngine;

/// <summary>
/// Container that opens the hint prefab of the first unsolved puzzle and puts the room, the camera
/// and the UI back on close; the twin of AnswerBoard.
/// </summary>
public class HintBoard : MonoBehaviour {

	private Vector3 m_CameraPos;
	private Vector3 m_CameraRotate;
	private float m_CameraFOV;
	private GameObject m_HintObj;
	private bool m_OnClose;

	// Use this for initialization
	void Start () {

		GameObject.FindWithTag("UIController").SendMessage("DispHintUI");
		GameObject.FindWithTag("ItemController").SendMessage("SetActiveItemSlot", false);

		m_CameraPos = Camera.main.transform.localPosition;
		m_CameraRotate = Camera.main.transform.localRotation.eulerAngles;
		m_CameraFOV = Camera.main.fieldOfView;

		ApplicationController.hintNo = GetHintNo();

		string prehubName = "Hint/Hint" + ApplicationController.hintNo;
		m_HintObj = Instantiate(Resources.Load(prehubName)) as GameObject;
		m_HintObj.transform.SetParent(gameObject.transform, false);
		m_HintObj.transform.localPosition = new Vector3(0f, 0f, 0f);
	}

	/// <summary>
	/// The first event, in number order, that has a HintN or an AnswerN script and is still off.
	/// </summary>
	int GetHintNo() {
		for (int i = 0; i < ApplicationController.eventInfo.Length; i++) {
			if (System.Type.GetType("Hint" + i) == null && System.Type.GetType("Answer" + i) == null) {
				continue;
			}
			if (ApplicationController.eventInfo[i] == Const.EventInfo.OFF) {
				return i;
			}
		}
		// Every puzzle is solved: the last hint stays.
		return ApplicationController.hintNo;
	}

	/// <summary>
	/// Sent by the hint's close button and by the answer board; only the first one is done.
	/// </summary>
	void CloseProc() {

		if (m_OnClose) {
			return;
		}
		m_OnClose = true;

		m_HintObj.SendMessage("RestoreGameObject");
		GameObject.FindWithTag("ItemController").SendMessage("DeleteHintItem");
		GameObject.FindWithTag("UIController").SendMessage("UnDispHintUI");
		GameObject.FindWithTag("ItemController").SendMessage("SetActiveItemSlot", true);
		Camera.main.transform.localPosition = m_CameraPos;
		Camera.main.transform.localRotation = Quaternion.Euler(m_CameraRotate);
		Camera.main.fieldOfView = m_CameraFOV;
		Destroy(gameObject);
	}
}
