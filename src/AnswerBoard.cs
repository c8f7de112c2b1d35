/*
 * Hosts one answer prefab. Start switches the UI to hint mode, saves the main camera pose and
 * loads the prefab for the hint number. CloseProc undoes all of this and destroys the host.
 */
using UnityEngine;

public class AnswerBoard : MonoBehaviour {

	private Vector3 m_CameraPos;
	private Vector3 m_CameraRotate;
	private float m_CameraFOV;

	// Use this for initialization
	void Start () {

		GameObject.FindWithTag("UIController").SendMessage("DispHintUI");
		GameObject.FindWithTag("ItemController").SendMessage("SetActiveItemSlot", false);

		// The camera is saved before the prefab is created, so CloseProc returns to the view from
		// before any answer page moved it.
		m_CameraPos = Camera.main.transform.localPosition;
		m_CameraRotate = Camera.main.transform.localRotation.eulerAngles;
		m_CameraFOV = Camera.main.fieldOfView;

		string prehubName = "Answer/Answer" + ApplicationController.hintNo;
		// For example, hintNo 30 loads Answer/Answer30.
		GameObject g = Instantiate(Resources.Load(prehubName)) as GameObject;
		g.transform.SetParent(gameObject.transform, false);
		g.transform.localPosition = new Vector3(0f, 0f, 0f);
	}

	/// <summary>
	/// ペーパー系の閉じるボタンが押された時の処理
	/// </summary>
	void CloseProc() {

		GameObject.FindWithTag("ItemController").SendMessage("DeleteHintItem");
		GameObject.FindWithTag("UIController").SendMessage("UnDispHintUI");
		GameObject.FindWithTag("ItemController").SendMessage("SetActiveItemSlot", true);
		Camera.main.transform.localPosition = m_CameraPos;
		Camera.main.transform.localRotation = Quaternion.Euler(m_CameraRotate);
		Camera.main.fieldOfView = m_CameraFOV;
		Destroy(gameObject);
	}
}
