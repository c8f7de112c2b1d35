using UnityEngine;

public class Screen751 : MonoBehaviour {

	/// <summary>
	/// 画面描画時の開始処理
	/// </summary>
	void Start () {
		// Opens the lower fridge door when this screen is drawn.
		GameObject.FindWithTag("Reizoko").SendMessage("OpenTobiraShita");
	}
}
