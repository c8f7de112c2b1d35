/*
 * Sets fixed local positions and rotations for the left and right doors of the tana_a shelf group
 * on the first answer page, and restores both doors on close. Position and rotation are captured
 * once in BackUpGameObjectState, before any page is shown.
 */
using UnityEngine;

public class Answer7 : AnswerBase {

	private GameObject m_TanaAHirakiLObj;
	private GameObject m_TanaAHirakiRObj;
	private Vector3 m_TanaAHirakiLPosBK;
	private Vector3 m_TanaAHirakiLRotateBK;
	private Vector3 m_TanaAHirakiRPosBK;
	private Vector3 m_TanaAHirakiRRotateBK;

	protected override void BackUpGameObjectState() {
		
		GameObject RoomContoller = GameObject.FindWithTag("RoomController").gameObject;
		m_TanaAHirakiLObj = RoomContoller.transform.Find("GRP_tana_a/tana_a_hiraki_L").gameObject;
		m_TanaAHirakiRObj = RoomContoller.transform.Find("GRP_tana_a/tana_a_hiraki_R").gameObject;
		m_TanaAHirakiLPosBK = m_TanaAHirakiLObj.transform.localPosition;
		// Rotation is saved as Euler angles and rebuilt with Quaternion.Euler in
		// RestoreGameObject. This gives the same orientation even if the stored angles are
		// normalized differently.
		m_TanaAHirakiLRotateBK = m_TanaAHirakiLObj.transform.localRotation.eulerAngles;
		m_TanaAHirakiRPosBK = m_TanaAHirakiRObj.transform.localPosition;
		m_TanaAHirakiRRotateBK = m_TanaAHirakiRObj.transform.localRotation.eulerAngles;
	}

	protected override void SetObjectState() {
		
		switch(m_PageNo + 1) {
			case 1:
				m_TanaAHirakiLObj.transform.localPosition = new Vector3(7.2834f, 0.418f, -5.5351f);
				// The two doors use mirrored Z angles, 98.5 and -98.5, so they turn in opposite
				// directions.
				m_TanaAHirakiLObj.transform.localRotation = Quaternion.Euler(new Vector3(-90f, 0f, 98.5f));
				m_TanaAHirakiRObj.transform.localPosition = new Vector3(5.9386f, 0.418f, -5.5362f);
				m_TanaAHirakiRObj.transform.localRotation = Quaternion.Euler(new Vector3(-90f, 0f, -98.5f));					
			break;
		}
	}

	protected override void RestoreGameObject() {
		m_TanaAHirakiLObj.transform.localPosition = m_TanaAHirakiLPosBK;
		m_TanaAHirakiLObj.transform.localRotation = Quaternion.Euler(m_TanaAHirakiLRotateBK);
		m_TanaAHirakiRObj.transform.localPosition = m_TanaAHirakiRPosBK;
		m_TanaAHirakiRObj.transform.localRotation = Quaternion.Euler(m_TanaAHirakiRRotateBK);
	}
}
