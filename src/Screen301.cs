/*
 * Shows the bird while this screen exists and hides it again when the screen is destroyed.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Screen301 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject.FindWithTag("RoomController").SendMessage("DispBird");
	}

	private void OnDestroy() {
		GameObject.FindWithTag("RoomController").SendMessage("UnDispBird");
	}
}
