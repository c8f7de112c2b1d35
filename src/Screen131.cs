using UnityEngine;

public class Screen131 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		GameObject.FindWithTag("TanaA").SendMessage("OpenHiraki");
	}
}
