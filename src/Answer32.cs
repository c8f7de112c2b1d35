/*
 * Shows the KEY2 hint item on the first answer page only; no scene objects change, so backup and
 * restore do nothing.
 */
using UnityEngine;

public class Answer32 : AnswerBase {

	protected override void BackUpGameObjectState() {
		
	}

	protected override void SetObjectState() {

		switch(m_PageNo + 1) {
			case 1:
				DispHintItemInfo info = new DispHintItemInfo(Const.Item.KEY2,
									new Vector3(0.05f, -0.0536f, 0f),
									new Vector3(0f, 0f, 0f),
									new Vector3(0.7f, 0.7f, 0.7f));
				GameObject.FindWithTag("ItemController").SendMessage("DispHintItem", info);
				break;
		}
	}

	protected override void RestoreGameObject() {
		
	}
}
