using UnityEngine;

public class Screen180 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		//引き出しを閉じる
		GameObject.FindWithTag("Regi").SendMessage("CloseCounterHikidashi");
		GameObject.FindWithTag("Regi").SendMessage("CloseRegiHikidashi");
	}
}
