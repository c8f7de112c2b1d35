using UnityEngine;

public class Screen140 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject.FindWithTag("TanaA").gameObject.SendMessage("OpenTobira");
	}
}
