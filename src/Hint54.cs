/*
 * Hint pages that leave the scene as it is. Page one shows nothing extra, and page two sends the
 * LAST_KEY item to the object tagged ItemController, drawn at a fixed offset and scale 0.7.
 */
using UnityEngine;
using DG.Tweening;
using Ad;

/// <summary>
/// ウィリアムの鍵が掛かった棚を開けるキーを隠す棚（ウィリアムの絵が掛かっている棚の上の段のやつ）越の棚
/// </summary>
public class Hint54 : HintBase {

	protected override void BackUpGameObjectState() {
	}

	protected override void SetObjectState() {
		switch (m_PageNo + 1) {
		case 1:
			// 何もしない
			break;
		case 2:
			// 鍵
			DispHintItemInfo lastKey = new DispHintItemInfo(Const.Item.LAST_KEY,
				new Vector3(0.0462f, -0.0448f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0.7f, 0.7f, 0.7f));
			GameObject.FindWithTag("ItemController").SendMessage("DispHintItem", lastKey);
			break;
		}
	}

	protected override void RestoreGameObject() {

	}

}
