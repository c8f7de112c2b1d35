/*
 * Hint pages that change no scene object. Page one shows nothing extra, and page two asks the item
 * controller to show the PAN1 item at a fixed offset, with zero rotation and scale 0.7.
 */
using UnityEngine;
using DG.Tweening;
using Ad;

/// <summary>
/// パン掲示板
/// </summary>
public class Hint48 : HintBase {

	protected override void BackUpGameObjectState() {
	}

	protected override void SetObjectState() {
		switch (m_PageNo + 1) {
		case 1:
			// 何もしない
			break;
		case 2:
			//パン１
			DispHintItemInfo pan1 = new DispHintItemInfo(Const.Item.PAN1,
				new Vector3(0.0254f, 0.0181f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0.7f, 0.7f, 0.7f));
			GameObject.FindWithTag("ItemController").SendMessage("DispHintItem", pan1);
			break;
		}
	}

	protected override void RestoreGameObject() {

	}

}
