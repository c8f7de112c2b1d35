/*
 * On start, sends OpenNagashiYokoTobira to the object tagged RoomController.
 */
using UnityEngine;

public class Screen726 : MonoBehaviour {

	/// <summary>
	/// 画面描画時の開始処理
	/// </summary>
	void Start () {
		GameObject.FindWithTag("RoomController").SendMessage("OpenNagashiYokoTobira");
	}
}
