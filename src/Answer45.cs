/*
 * Turns the four inner oven dials to fixed angles on answer page 5, and puts back their earlier
 * local rotations when the answer closes.
 */
using UnityEngine;

public class Answer45 : AnswerBase {

	/// <summary>
	/// Both arrays hold four entries matched by index, so a dial added here also needs its own Find
	/// in BackUpGameObjectState.
	/// </summary>
	private GameObject[] m_DialObj = new GameObject[4];
	private Quaternion[] m_DialRotateBK = new Quaternion[4];

	protected override void BackUpGameObjectState() {

		GameObject OvenObj = GameObject.FindWithTag("Oven").gameObject;
		m_DialObj[0] = OvenObj.transform.Find("oven_a_dial_naka_1").gameObject;
		m_DialObj[1] = OvenObj.transform.Find("oven_a_dial_naka_2").gameObject;
		m_DialObj[2] = OvenObj.transform.Find("oven_a_dial_naka_3").gameObject;
		m_DialObj[3] = OvenObj.transform.Find("oven_a_dial_naka_4").gameObject;
		for(int i = 0; i < m_DialObj.Length; i++) {
			// Rotations are stored as quaternions, so restore writes back exactly the captured
			// values.
			m_DialRotateBK[i] = m_DialObj[i].transform.localRotation;
		}
	}

	protected override void SetObjectState() {
		
		switch(m_PageNo + 1) {
			case 5:
				m_DialObj[0].transform.localRotation = Quaternion.Euler(new Vector3(0f, -90f, 90f));
				m_DialObj[1].transform.localRotation = Quaternion.Euler(new Vector3(90f, 0f, 180f));
				m_DialObj[2].transform.localRotation = Quaternion.Euler(new Vector3(45f, 90f, -90f));
				m_DialObj[3].transform.localRotation = Quaternion.Euler(new Vector3(-45f, -90f, 90f));					
			break;
		}
	}

	protected override void RestoreGameObject() {
		for(int i = 0; i < m_DialObj.Length; i++) {
			m_DialObj[i].transform.localRotation = m_DialRotateBK[i];
		}
	}
}
