/*
 * Hint pages that pose the left and right doors of a shelf group under the object tagged
 * RoomController. BackUpGameObjectState saves both doors' local positions and rotations. On page
 * one SetObjectState gives both doors z rotation 0, and on page two it turns them outward, with
 * the positions shifted to match. RestoreGameObject writes the saved values back.
 */
using UnityEngine;
using DG.Tweening;
using Ad;

public class Hint7 : HintBase {

	GameObject m_TanaAHirakiLObj;
	GameObject m_TanaAHirakiRObj;
	Vector3 m_TanaAHirakiLPosBK;
	/// <summary>
	/// Rotations are kept as Euler angles and turned back into quaternions with Quaternion.Euler on
	/// restore.
	/// </summary>
	Vector3 m_TanaAHirakiLRotateBK;
	Vector3 m_TanaAHirakiRPosBK;
	Vector3 m_TanaAHirakiRRotateBK;

	protected override void BackUpGameObjectState() {
		GameObject roomController = GameObject.FindWithTag ("RoomController").gameObject;
		m_TanaAHirakiLObj = roomController.transform.Find ("GRP_tana_a/tana_a_hiraki_L").gameObject;
		m_TanaAHirakiRObj = roomController.transform.Find ("GRP_tana_a/tana_a_hiraki_R").gameObject;

		m_TanaAHirakiLPosBK = m_TanaAHirakiLObj.transform.localPosition;
		m_TanaAHirakiLRotateBK = m_TanaAHirakiLObj.transform.localRotation.eulerAngles;
		m_TanaAHirakiRPosBK = m_TanaAHirakiRObj.transform.localPosition;
		m_TanaAHirakiRRotateBK = m_TanaAHirakiRObj.transform.localRotation.eulerAngles;
	}

	protected override void SetObjectState() {
		switch (m_PageNo + 1) {
		case 1:
			//棚アップ
			m_TanaAHirakiLObj.transform.localPosition = new Vector3 (6.9263f, 0.418f, -5.8207f);
			m_TanaAHirakiLObj.transform.localRotation = Quaternion.Euler (new Vector3 (-90f, 0f, 0f));
			m_TanaAHirakiRObj.transform.localPosition = new Vector3 (6.2943f, 0.418f, -5.8207f);
			m_TanaAHirakiRObj.transform.localRotation = Quaternion.Euler (new Vector3 (-90f, 0f, 0f));
			break;
		case 2:
			//棚開く
			m_TanaAHirakiLObj.transform.localPosition = new Vector3 (7.2834f, 0.418f, -5.5351f);
			// The left door turns +98.5 degrees about z and the right -98.5, so the two swing in
			// mirrored directions.
			m_TanaAHirakiLObj.transform.localRotation = Quaternion.Euler (new Vector3 (-90f, 0f, 98.5f));
			m_TanaAHirakiRObj.transform.localPosition = new Vector3 (5.9386f, 0.418f, -5.5362f);
			m_TanaAHirakiRObj.transform.localRotation = Quaternion.Euler (new Vector3(-90f,0f, -98.5f));

			break;
		}
	}

	protected override void RestoreGameObject() {
		// This relies on BackUpGameObjectState having run, since that method sets the object
		// fields used here.
		m_TanaAHirakiLObj.transform.localPosition = m_TanaAHirakiLPosBK;
		m_TanaAHirakiLObj.transform.localRotation = Quaternion.Euler(m_TanaAHirakiLRotateBK);
		m_TanaAHirakiRObj.transform.localPosition = m_TanaAHirakiRPosBK;
		m_TanaAHirakiRObj.transform.localRotation = Quaternion.Euler(m_TanaAHirakiRRotateBK);
	}


}
