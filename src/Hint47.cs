/*
 * Hint pages that pose the oven door and, on page two, show the MITON item. BackUpGameObjectState
 * saves the door's local position and rotation, and SetObjectState sets a fixed pose for each
 * page.
 */
using UnityEngine;
using DG.Tweening;
using Ad;

public class Hint47 : HintBase {

	GameObject m_TobiraObj;
	Vector3 m_TobiraPosBK;
	Quaternion m_TobiraRotateBK;
	

	protected override void BackUpGameObjectState() {
		m_TobiraObj = GameObject.FindWithTag ("Oven").transform.Find ("oven_a_tobira_naka").gameObject;

		m_TobiraPosBK = m_TobiraObj.transform.localPosition;
		m_TobiraRotateBK = m_TobiraObj.transform.localRotation;
	}

	protected override void SetObjectState() {
		switch (m_PageNo + 1) {
		case 1:
			// 扉を調べる
			m_TobiraObj.transform.localPosition = new Vector3 (2.0191f, 0.9961f, -11.3999f);
			m_TobiraObj.transform.localRotation = Quaternion.Euler (new Vector3 (-90f, 0f, 90f));
			break;
		case 2:
			// ミトン
			DispHintItemInfo miton = new DispHintItemInfo(Const.Item.MITON,
				new Vector3(0.0329f, -0.0654f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0.7f, 0.7f, 0.7f));
			GameObject.FindWithTag("ItemController").SendMessage("DispHintItem", miton);

			m_TobiraObj.transform.localPosition = new Vector3 (2.0191f, 0.8406f, -11.2936f);
			m_TobiraObj.transform.localRotation = Quaternion.Euler (new Vector3 (9.953f, 0f, 90f));

			break;
		}
	}

	/// <summary>
	/// This writes back the pose captured in BackUpGameObjectState, which must already have run
	/// because it also sets m_TobiraObj.
	/// </summary>
	protected override void RestoreGameObject() {
		m_TobiraObj.transform.localPosition = m_TobiraPosBK;
		m_TobiraObj.transform.localRotation = m_TobiraRotateBK;
	}

}
