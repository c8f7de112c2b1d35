/*
 * When the screen's move finishes, it hides the item slot and has TanaA run SetOsara. After 1.5
 * seconds it restores the slot and asks PanelWall to show screen 122.
 */
using UnityEngine;
using System.Collections;

public class Screen121 : ScreenController {

	override protected void MoveEndProc() {
		base.MoveEndProc();

		GameObject.FindWithTag("UIController").SendMessage("SetActiveItemSlot",false);

		GameObject.FindWithTag("TanaA").SendMessage("SetOsara");

		StartCoroutine("MoveScreen");
	}

	private IEnumerator MoveScreen() {
		yield return new WaitForSeconds(1.5f);

		GameObject.FindWithTag("UIController").SendMessage("SetActiveItemSlot",true);

		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton",122);
	}
}
