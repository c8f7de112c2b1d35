/*
 * After the move animation ends, hides the item slot while the door plays its last-key animation.
 * The door calls back when it is done, and after one more second the slot is shown again and
 * screen 340 is requested.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;

public class Screen331 : ScreenController {

	// アニメーション終了のコールバック処理
	protected override void MoveEndProc() {
		base.MoveEndProc();

		// アイテム選択を非表示にする
		GameObject.FindWithTag("UIController").SendMessage("SetActiveItemSlot", false);

		// ラストキーを使用するアニメーション
		GrpDoor door = GameObject.FindWithTag("Door").GetComponent<GrpDoor>();
		door.AnimUseLastKey(AnimUseLastKeyCallback);
	}

	// ラストキーを使用するアニメーション終了のコールバック処理
	private void AnimUseLastKeyCallback() {
		StartCoroutine("MoveScreen");
	}

	// 画面を移動させる
	private IEnumerator MoveScreen() {
		yield return new WaitForSeconds(1.0f);

		// アイテムを表示
		GameObject.FindWithTag("UIController").SendMessage("SetActiveItemSlot", true);

		// 絵画Bの画面に移動する
		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 340);
	}
}
