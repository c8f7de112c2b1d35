/*
 * Hides its object on enable unless the language is Japanese.
 */
using UnityEngine;

public class AnswerJPN : MonoBehaviour {

	void OnEnable() {

		if(ApplicationController.language != Const.Language.JAPANESE) {
			gameObject.SetActive(false);
		}
	}
}
