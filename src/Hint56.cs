/*
 * Hint pages with no scene changes. Page one is plain, and page two has the item controller show
 * the KEY1 item at a fixed offset and scale 0.7.
 */
using UnityEngine;
using DG.Tweening;
using Ad;

/// <summary>
/// コの字棚
/// </summary>
public class Hint56 : HintBase {

	protected override void BackUpGameObjectState() {
	}

	protected override void SetObjectState() {
		switch (m_PageNo + 1) {
		case 1:
			// 何もしない
			break;
		case 2:
			// 鍵１（昆虫標本）
			DispHintItemInfo kagi1 = new DispHintItemInfo(Const.Item.KEY1,
				new Vector3(0.0427f, -0.0515f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0.7f, 0.7f, 0.7f));
			GameObject.FindWithTag("ItemController").SendMessage("DispHintItem", kagi1);

			break;
		}
	}

	protected override void RestoreGameObject() {

	}

}
