/*
 * Opens the TanaB door before the base class's start handling runs.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Screen420 : ScreenController {
	// Use this for initialization
	protected override void Start () {
		// 棚(B)の扉を開ける
		GameObject.FindWithTag("TanaB").SendMessage("OpenTobira");

		base.Start();
	}
}
