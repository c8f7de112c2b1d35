using UnityEngine;

public class Screen741 : MonoBehaviour {

	/// <summary>
	/// 画面描画時の開始処理
	/// </summary>
	void Start () {
		// Opens the upper fridge door when this screen is drawn.
		GameObject.FindWithTag("Reizoko").SendMessage("OpenTobiraUe");
	}
}
