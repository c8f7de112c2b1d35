/*
 * Hint pages that slide one part found under the object tagged RoomController. The first page puts
 * it at a set local position, and the second moves it 0.7 further along negative z.
 * RestoreGameObject returns the position saved by BackUpGameObjectState; rotation is neither saved
 * nor changed.
 */
using UnityEngine;
using DG.Tweening;
using Ad;

public class Hint59 : HintBase {

	GameObject m_ChuboNagashiYokoTobiraObj;
	Vector3 m_ChuboNagashiYokoTobiraPosBK;

	protected override void BackUpGameObjectState() {
		m_ChuboNagashiYokoTobiraObj = GameObject.FindWithTag ("RoomController").transform.Find ("chubo_nagashi_yoko_dai_tobira").gameObject;
		m_ChuboNagashiYokoTobiraPosBK = m_ChuboNagashiYokoTobiraObj.transform.localPosition;

	}

	protected override void SetObjectState() {
		switch (m_PageNo + 1) {
		case 1:
			//流し台ボウルを覗く
			m_ChuboNagashiYokoTobiraObj.transform.localPosition = new Vector3 (4.0402f, 0.6448f, -9.2545f);
			break;
		case 2:
			//流し台スライドさせる
			m_ChuboNagashiYokoTobiraObj.transform.localPosition = new Vector3 (4.0402f, 0.6448f, -9.9545f);
			break;
		}
	}

	protected override void RestoreGameObject() {
		m_ChuboNagashiYokoTobiraObj.transform.localPosition = m_ChuboNagashiYokoTobiraPosBK;
	}


}
