/*
 * Keeps the get-item button hidden until the move ends, then has TanaA run OpenHako and shows the
 * button.
 */
using UnityEngine;

public class Screen151 : ScreenController {

	public GameObject	m_GetItemButtonObj;

	protected override void Start() {
		m_GetItemButtonObj.SetActive(false);
		
		base.Start();
	}

	override protected void MoveEndProc() {
		base.MoveEndProc();

		GameObject.FindWithTag("TanaA").SendMessage("OpenHako");

		m_GetItemButtonObj.SetActive(true);
	}
}
