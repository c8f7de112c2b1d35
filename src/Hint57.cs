/*
 * Hint pages with no scene changes. Page one is plain, and page two has the item controller show
 * the KOKUBAN_KESHI item at a fixed offset and scale 0.7.
 */
using UnityEngine;
using DG.Tweening;
using Ad;

/// <summary>
/// コの字棚
/// </summary>
public class Hint57 : HintBase {

	protected override void BackUpGameObjectState() {
	}

	protected override void SetObjectState() {
		switch (m_PageNo + 1) {
		case 1:
			// 何もしない
			break;
		case 2:
			// 黒板消し
			DispHintItemInfo kokubanKeshi = new DispHintItemInfo(Const.Item.KOKUBAN_KESHI,
				new Vector3(0.0262f, -0.0515f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0.7f, 0.7f, 0.7f));
			GameObject.FindWithTag("ItemController").SendMessage("DispHintItem", kokubanKeshi);

			break;
		}
	}

	protected override void RestoreGameObject() {

	}

}
