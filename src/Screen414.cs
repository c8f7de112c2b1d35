using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Opens the TanaB drawer once this screen starts.
/// </summary>
public class Screen414 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// 棚(B)の引出を開ける
		GameObject.FindWithTag("TanaB").SendMessage("OpenHikidashi");
	}
}
