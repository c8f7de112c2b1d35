/*
 * Closes the TanaB door and drawer before the base start handling runs.
 */
using DG.Tweening;
using UnityEngine;

public class Screen410 : ScreenController {
	// Use this for initialization
	protected override void Start () {
		// 手前にある引出しと扉を閉じる
		GameObject.FindWithTag("TanaB").SendMessage("CloseTobira");
		GameObject.FindWithTag("TanaB").SendMessage("CloseHikidashi");

		base.Start();
	}
}
