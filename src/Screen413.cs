/*
 * After the move animation ends, hides the item slot while TanaB plays its key animation. From
 * that animation's callback, it shows the slot again and moves straight to screen 414 with no
 * added delay.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Screen413 : ScreenController {

	// アニメーション終了のコールバック処理
	protected override void MoveEndProc() {
		base.MoveEndProc();

		// アイテム選択を非表示にする
		GameObject.FindWithTag("UIController").SendMessage("SetActiveItemSlot", false);

		// 棚(A)の引出のカギを使用するアニメーション
		GrpTanaB tanaB = GameObject.FindWithTag("TanaB").GetComponent<GrpTanaB>();
		tanaB.AnimUseKey1(AnimUseKeyCallBack);
	}

	// 棚(A)の引出のカギを使用するアニメーションのコールバック処理
	private void AnimUseKeyCallBack() {
		// アイテムを表示
		GameObject.FindWithTag("UIController").SendMessage("SetActiveItemSlot", true);

		// 棚(B)の引出を開ける画面に移動する
		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 414);
	}
}
