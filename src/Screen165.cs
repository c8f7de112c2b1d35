/*
 * Runs a lock with three clock hands. Each turn button advances one shikake23Pass value through 0
 * to 11 and has the Tokei object's GrpTokei animate that hand, blocking further turns and screen
 * moves until the animation calls back. OK requires SHIKAKE22 not OFF and SHIKAKE23 not ON and
 * accepts the values 3, 10 and 7; it then saves SHIKAKE23 and moves to screen 166.
 */
using UnityEngine;
using System.Collections;

public class Screen165 : ScreenController {

	public GameObject	m_ShikakeObj;
	public GameObject	m_GrpButtonObj;

	//回転中は移動要求を受け付けないBOOL
	private bool		m_OnTurn = false;

	protected override void Start() {
		m_ShikakeObj.SetActive(false);

		base.Start();
	}

	override protected void MoveEndProc() {
		base.MoveEndProc();

		m_ShikakeObj.SetActive(true);

		// Lock image and buttons appear only while SHIKAKE23 is unsolved.
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE23] == Const.EventInfo.OFF) {
			GameObject.FindWithTag("UIController").SendMessage("DispLockImage",true);
			
			m_GrpButtonObj.SetActive(true);
		}
		else {
			m_GrpButtonObj.SetActive(false);
		}
	}

	/// <summary>
	/// OKボタンON
	/// </summary>
	public void OnOKButton() {
		//既に鍵がかかっているなら終了
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE23] == Const.EventInfo.ON) {
			return;
		}

		//仕掛等が解けていない場合は音を鳴らす
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE22] == Const.EventInfo.OFF) {
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
			return;
		}

		if(ApplicationController.shikake23Pass[0] == 3 && ApplicationController.shikake23Pass[1] == 10 && ApplicationController.shikake23Pass[2] == 7) {
			GameObject.FindWithTag("UIController").SendMessage("UnlockLockImage");
			
			m_GrpButtonObj.SetActive(false);

			//イベント処理をSAVEする
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE23);

			StartCoroutine(MoveScreen());
		}
		else {
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
		}
	}

	private IEnumerator MoveScreen() {
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");
		yield return new WaitForSeconds(1.0f);
		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton",166);
	}

	public void OnTurnButton1() {
		TurnButtonProc(0);
	}

	/// <summary>
	/// タッチされたボタンだけを回転アニメーションさせる
	/// </summary>
	/// <param name="_buttonNo">Button no.</param>
	private void TurnButtonProc(int _buttonNo) {
		//既に鍵がかかっているなら終了
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE23] == Const.EventInfo.ON) {
			return;
		}

		//回転中なら終了
		if(m_OnTurn) {
			return;
		}

		// The m_OnTurn check comes before this increment, so a tap that arrives during an
		// animation is dropped without changing the stored value.
		ApplicationController.shikake23Pass[_buttonNo]++;
		
		// The values run from 0 to 11, twelve steps, so 11 + 1 wraps to 0.
		if(ApplicationController.shikake23Pass[_buttonNo] > 11) {
			ApplicationController.shikake23Pass[_buttonNo] = 0;
		}

		//回転中を立てる
		m_OnTurn = true;

		//移動不許可を立てる
		ApplicationController.onMoveLock = true;

		//回転アニメーション
		GrpTokei	tokei = GameObject.FindWithTag ("Tokei").gameObject.GetComponent<GrpTokei>();
		// TurnTokeiHariCallback is passed as the completion callback, and in this class it is the
		// only place that clears m_OnTurn, so turning stays blocked until the animation reports
		// back.
		tokei.TurnTokeiHari(_buttonNo,TurnTokeiHariCallback);
	}

	private void TurnTokeiHariCallback() {
		ApplicationController.onMoveLock = false;

		//回転中を落とす
		m_OnTurn = false;
	}

	public void OnTurnButton2() {
		TurnButtonProc(1);
	}

	public void OnTurnButton3() {
		TurnButtonProc(2);
	}
}
