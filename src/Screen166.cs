/*
 * Hides the item slot and has the Tokei object's GrpTokei open its dial. When that reports
 * completion, the slot comes back and PanelWall moves to screen 167.
 */
using UnityEngine;

public class Screen166 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		GameObject.FindWithTag("UIController").SendMessage("SetActiveItemSlot",false);

		GrpTokei	tokei = GameObject.FindWithTag ("Tokei").gameObject.GetComponent<GrpTokei>();
		tokei.OpenMojiban(OpenMojibanCallback);
	}

	private void OpenMojibanCallback() {
		GameObject.FindWithTag("UIController").SendMessage("SetActiveItemSlot",true);

		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton",167);
	}
}
