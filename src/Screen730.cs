/*
 * On start, sends CloseTobiraUe and then CloseTobiraShita to the object tagged Reizoko.
 */
using UnityEngine;

public class Screen730 : MonoBehaviour {

	/// <summary>
	/// 画面描画時の開始処理
	/// </summary>
	void Start () {
		GameObject.FindWithTag("Reizoko").SendMessage("CloseTobiraUe");
		GameObject.FindWithTag("Reizoko").SendMessage("CloseTobiraShita");
	}
}
