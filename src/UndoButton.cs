/*
 * Sends an undo message to the Cafe-tagged object on screen 611 or 612; on any other screen it
 * does nothing.
 */
using UnityEngine;

public class UndoButton : MonoBehaviour {
	
	public void OnUndoButton() {
		if (ApplicationController.nowScreenNo == 611) {
			GameObject.FindWithTag("Cafe").SendMessage("UndoDrink");
		} else if (ApplicationController.nowScreenNo == 612) {
			GameObject.FindWithTag("Cafe").SendMessage("UndoTopping");
		}
	}
}
