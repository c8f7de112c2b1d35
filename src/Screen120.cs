/*
 * On start, messages the TanaA-tagged object to run CloseTobira and then CloseHiraki.
 */
using UnityEngine;

public class Screen120 : MonoBehaviour
{
	// Use this for initialization
	void Start () {
		
		GameObject.FindWithTag("TanaA").gameObject.SendMessage("CloseTobira");
		GameObject.FindWithTag("TanaA").gameObject.SendMessage("CloseHiraki");
	}
}
