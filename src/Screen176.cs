/*
 * Opens the chubo door when the screen starts. It hides the screen button, the menu, the move
 * button and the item slot, then slides the door to local x 2.60 over 0.75 seconds after a
 * one-second delay. The door sound coroutine waits the same second, so sound and motion start
 * together. When the slide completes, the screen button, the menu, the move button and the item
 * slot are shown again.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Screen176 : MonoBehaviour {

	public GameObject		m_ScreenButtonObj;

	private GameObject		m_RoomUnBake;
	private GameObject		m_ChuboDoorObj;

	// Use this for initialization
	void Start () {
		m_ScreenButtonObj.SetActive(false);

		GameObject	roomObj = GameObject.FindWithTag("RoomController");
		m_ChuboDoorObj = roomObj.transform.Find("GRP_chubo_door").gameObject;

		GameObject.FindWithTag("UIController").SendMessage("UnDispMenuButton");
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");

		GameObject.FindWithTag("UIController").SendMessage("SetActiveItemSlot",false);

		StartCoroutine("PlayOpenDoorSound");
		
		Vector3	pos1 = m_ChuboDoorObj.transform.localPosition;
		pos1.x = 2.60f;
		
		var seq = DOTween.Sequence();
		seq.Append(m_ChuboDoorObj.transform.DOLocalMove(pos1,0.75f,false).SetDelay(1.0f)
		           .OnComplete (()=> {
			m_ScreenButtonObj.SetActive(true);

			GameObject.FindWithTag("UIController").SendMessage("DispMenuButton");
			GameObject.FindWithTag("PanelWall").SendMessage("DispMoveButton");

			GameObject.FindWithTag("UIController").SendMessage("SetActiveItemSlot",true);
		}));
	}

	/// <summary>
	/// ドアが開く音を再生する
	/// </summary>
	/// <returns>The open door.</returns>
	private IEnumerator PlayOpenDoorSound() {
		yield return new WaitForSeconds(1.0f);
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenChuboDoorSound");
	}
}
