/*
 * Runs a wall lock with five switches. Start finds the five kabe_switch objects under the
 * RoomController object. After the move it shows the puzzle and, while SHIKAKE9 is OFF, the lock
 * image and the buttons. Each button toggles its shikake9Pass entry between 0 and 1, tilts the
 * switch to -110 degrees for 1 or -68 for 0, and plays the matching sound. OK requires SHIKAKE8
 * not OFF and SHIKAKE9 not ON and accepts 1,0,1,1,0; it then hides the menu and move buttons,
 * saves SHIKAKE9 and moves to screen 172.
 */
using UnityEngine;
using System.Collections;

public class Screen171 : ScreenController {

	public	GameObject		m_ShikakeObj;
	public GameObject		m_ButtonObj;

	/// <summary>
	/// Index i holds kabe_switchN where N = i + 1, matching the index passed by OnButtonN.
	/// </summary>
	private GameObject[]	m_SwitchObj = new GameObject[5];

	protected override void Start() {
		m_ShikakeObj.SetActive(false);

		//スィッチのオブジェクト格納
		GameObject	roomObj = GameObject.FindWithTag("RoomController");
		m_SwitchObj[0] = 	roomObj.transform.Find("GRP_kabe_switch/kabe_switch1").gameObject;
		m_SwitchObj[1] = 	roomObj.transform.Find("GRP_kabe_switch/kabe_switch2").gameObject;
		m_SwitchObj[2] = 	roomObj.transform.Find("GRP_kabe_switch/kabe_switch3").gameObject;
		m_SwitchObj[3] = 	roomObj.transform.Find("GRP_kabe_switch/kabe_switch4").gameObject;
		m_SwitchObj[4] = 	roomObj.transform.Find("GRP_kabe_switch/kabe_switch5").gameObject;

		base.Start();
	}

	override protected void MoveEndProc() {
		base.MoveEndProc();

		m_ShikakeObj.SetActive(true);

		// When the lock is already solved, the buttons stay hidden and no lock image is requested.
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE9] == Const.EventInfo.OFF) {
			GameObject.FindWithTag("UIController").SendMessage("DispLockImage",true);
			m_ButtonObj.SetActive(true);
		}
		else {
			m_ButtonObj.SetActive(false);
		}
	}

	/// <summary>
	/// OKボタンON
	/// </summary>
	public void OnOKButton() {
		//既に鍵がかかっているなら終了
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE9] == Const.EventInfo.ON) {
			return;
		}

		//仕掛等が解けていない場合は音を鳴らす
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE8] == Const.EventInfo.OFF) {
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
			return;
		}

		// Index 0 is the first switch, so the switches must read on, off, on, on, off from first
		// to fifth.
		if(ApplicationController.shikake9Pass[0] == 1 &&
		   ApplicationController.shikake9Pass[1] == 0 &&
		   ApplicationController.shikake9Pass[2] == 1 &&
		   ApplicationController.shikake9Pass[3] == 1 &&
		   ApplicationController.shikake9Pass[4] == 0) 
		{
			GameObject.FindWithTag("UIController").SendMessage("UnlockLockImage");
			
			m_ButtonObj.SetActive(false);

			//イベント処理をSAVEする
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE9);

			StartCoroutine(MoveScreen());
		}
		else {
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
		}
	}

	private IEnumerator MoveScreen() {
		GameObject.FindWithTag("UIController").SendMessage("UnDispMenuButton");
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");
		yield return new WaitForSeconds(1.0f);
		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton",172);
	}

	public void OnButton1() {
		ButtonProc(0);
	}

	/// <summary>
	/// ON,OFFのspriteを切り替える
	/// </summary>
	/// <param name="_buttonNo">Button no.</param>
	private void ButtonProc(int _buttonNo) {
		//既に鍵がかかっているなら終了
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE9] == Const.EventInfo.ON) {
			return;
		}
		
		// Any value other than 0 counts as on, so the else branch sets it back to 0.
		if(ApplicationController.shikake9Pass[_buttonNo] == 0) {
			ApplicationController.shikake9Pass[_buttonNo] = 1;
			m_SwitchObj[_buttonNo].transform.localRotation = Quaternion.Euler(new Vector3(-110.0f,0,0));

			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayKabeSwitchOnSound");
		}
		else {
			ApplicationController.shikake9Pass[_buttonNo] = 0;
			m_SwitchObj[_buttonNo].transform.localRotation = Quaternion.Euler(new Vector3(-68.0f,0,0));

			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayKabeSwitchOffSound");
		}
	}

	public void OnButton2() {
		ButtonProc(1);
	}

	public void OnButton3() {
		ButtonProc(2);
	}

	public void OnButton4() {
		ButtonProc(3);
	}

	public void OnButton5() {
		ButtonProc(4);
	}
}
