using UnityEngine;

public class Screen760 : MonoBehaviour {

	/// <summary>
	/// 画面描画時の開始処理
	/// </summary>
	void Start () {
		// Closes the side door when this screen is drawn.
		GameObject.FindWithTag("RoomController").SendMessage("CloseNagashiYokoTobira");
	}
}
