/*
 * Sets the five wall switches to fixed tilt patterns on answer pages 2 and 3, and restores their
 * earlier local rotations when the answer closes. BackUpGameObjectState finds each switch under
 * GRP_kabe_switch and stores its rotation as Euler angles before the first page is shown. Only
 * RestoreGameObject reads those stored values.
 */
using UnityEngine;

public class Answer9 : AnswerBase {

	private GameObject m_KabeSwitch1Obj;
	private GameObject m_KabeSwitch2Obj;
	private GameObject m_KabeSwitch3Obj;
	private GameObject m_KabeSwitch4Obj;
	private GameObject m_KabeSwitch5Obj;
	
	/// <summary>
	/// Each backup field pairs with the switch object of the same number; restore rebuilds the
	/// rotation from these angles with Quaternion.Euler.
	/// </summary>
	private Vector3 m_KabeSwitch1RotateBK;
	private Vector3 m_KabeSwitch2RotateBK;
	private Vector3 m_KabeSwitch3RotateBK;
	private Vector3 m_KabeSwitch4RotateBK;
	private Vector3 m_KabeSwitch5RotateBK;

	protected override void BackUpGameObjectState() {
		
		GameObject RoomContoller = GameObject.FindWithTag("RoomController").gameObject;
		m_KabeSwitch1Obj = RoomContoller.transform.Find("GRP_kabe_switch/kabe_switch1").gameObject;
		m_KabeSwitch2Obj = RoomContoller.transform.Find("GRP_kabe_switch/kabe_switch2").gameObject;
		m_KabeSwitch3Obj = RoomContoller.transform.Find("GRP_kabe_switch/kabe_switch3").gameObject;
		m_KabeSwitch4Obj = RoomContoller.transform.Find("GRP_kabe_switch/kabe_switch4").gameObject;
		m_KabeSwitch5Obj = RoomContoller.transform.Find("GRP_kabe_switch/kabe_switch5").gameObject;

		m_KabeSwitch1RotateBK = m_KabeSwitch1Obj.transform.localRotation.eulerAngles;
		m_KabeSwitch2RotateBK = m_KabeSwitch2Obj.transform.localRotation.eulerAngles;
		m_KabeSwitch3RotateBK = m_KabeSwitch3Obj.transform.localRotation.eulerAngles;
		m_KabeSwitch4RotateBK = m_KabeSwitch4Obj.transform.localRotation.eulerAngles;
		m_KabeSwitch5RotateBK = m_KabeSwitch5Obj.transform.localRotation.eulerAngles;
	}

	protected override void SetObjectState() {
		
		// Page 1 has no case, so going back to it from page 2 leaves the switches as page 2 set
		// them. The backed-up angles are written only on close.
		switch(m_PageNo + 1) {
			
			// Page 2 tilts every switch to -68 degrees about X, so this page shows the same
			// pattern whichever page came before.
			case 2:
				m_KabeSwitch1Obj.transform.localRotation = Quaternion.Euler(new Vector3(-68f, 0f, 0f));
				m_KabeSwitch2Obj.transform.localRotation = Quaternion.Euler(new Vector3(-68f, 0f, 0f));
				m_KabeSwitch3Obj.transform.localRotation = Quaternion.Euler(new Vector3(-68f, 0f, 0f));					
				m_KabeSwitch4Obj.transform.localRotation = Quaternion.Euler(new Vector3(-68f, 0f, 0f));					
				m_KabeSwitch5Obj.transform.localRotation = Quaternion.Euler(new Vector3(-68f, 0f, 0f));					
			break;
			// Page 3 sets switches 1, 3 and 4 to -110 and switches 2 and 5 to -68. It writes all
			// five, so nothing left from page 2 carries over.
			case 3:
				m_KabeSwitch1Obj.transform.localRotation = Quaternion.Euler(new Vector3(-110f, 0f, 0f));
				m_KabeSwitch2Obj.transform.localRotation = Quaternion.Euler(new Vector3(-68f, 0f, 0f));
				m_KabeSwitch3Obj.transform.localRotation = Quaternion.Euler(new Vector3(-110f, 0f, 0f));					
				m_KabeSwitch4Obj.transform.localRotation = Quaternion.Euler(new Vector3(-110f, 0f, 0f));					
				m_KabeSwitch5Obj.transform.localRotation = Quaternion.Euler(new Vector3(-68f, 0f, 0f));					
			break;
		}
	}

	protected override void RestoreGameObject() {
		m_KabeSwitch1Obj.transform.localRotation = Quaternion.Euler(m_KabeSwitch1RotateBK);
		m_KabeSwitch2Obj.transform.localRotation = Quaternion.Euler(m_KabeSwitch2RotateBK);
		m_KabeSwitch3Obj.transform.localRotation = Quaternion.Euler(m_KabeSwitch3RotateBK);
		m_KabeSwitch4Obj.transform.localRotation = Quaternion.Euler(m_KabeSwitch4RotateBK);
		m_KabeSwitch5Obj.transform.localRotation = Quaternion.Euler(m_KabeSwitch5RotateBK);
	}
}
