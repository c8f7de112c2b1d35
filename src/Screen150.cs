/*
 * Runs a four-letter dial lock. When the move ends it shows the puzzle, the lock image and the
 * buttons, and fills each Text from the shikake7Pass indexes into the A to Z table. Those indexes
 * are kept in ApplicationController rather than in this object. The up and down buttons step one
 * index forward or back with wraparound and redraw that letter. OK needs SHIKAKE3 to SHIKAKE6 all
 * not OFF and SHIKAKE7 not ON, then compares the shown text to F, O, L, H; a match saves SHIKAKE7
 * and moves to screen 151.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Screen150 : ScreenController {

	public GameObject		m_ShikakeObj;
	public GameObject		m_ButtonObj;
	public Text				[] m_Text = new Text[4];

	/// <summary>
	/// Indexes 0 to 25 map to A to Z; the wrap limits in DropUpText and DropDownText match these 26
	/// entries.
	/// </summary>
	private string[]	m_CharTBL = new string[] {
		"A","B","C","D","E","F","G","H","I","J","K","L","M","N","O","P","Q","R","S","T","U","V","W","X","Y","Z"
	};

	protected override void Start() {
		m_ShikakeObj.SetActive(false);

		base.Start();
	}

	override protected void MoveEndProc() {
		base.MoveEndProc();

		m_ShikakeObj.SetActive(true);

		GameObject.FindWithTag("UIController").SendMessage("DispLockImage",true);
		
		m_ButtonObj.SetActive(true);

		//文字表示
		for(int i=0; i<m_Text.Length; i++) {
			m_Text[i].text = m_CharTBL[ApplicationController.shikake7Pass[i]];
		}
	}

	/// <summary>
	/// OKボタンON
	/// </summary>
	public void OnOKButton() {
		//既に鍵がかかっているなら終了
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE7] == Const.EventInfo.ON) {
			return;
		}

		//仕掛等が解けていない場合は音を鳴らす
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE3] == Const.EventInfo.OFF ||
		   ApplicationController.eventInfo[Const.Event.SHIKAKE4] == Const.EventInfo.OFF ||
		   ApplicationController.eventInfo[Const.Event.SHIKAKE5] == Const.EventInfo.OFF ||
		   ApplicationController.eventInfo[Const.Event.SHIKAKE6] == Const.EventInfo.OFF) 
		{
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
			// Unlike the screen 130 lock, a failed attempt here leaves the letters as they are.
			return;
		}

		// Compares the displayed strings rather than the indexes; F, O, L, H sit at indexes 5, 14,
		// 11 and 7 in the table.
		if(m_Text[0].text == "F" && m_Text[1].text == "O" && m_Text[2].text == "L" && m_Text[3].text == "H") {
			GameObject.FindWithTag("UIController").SendMessage("UnlockLockImage");
		
			m_ButtonObj.SetActive(false);

			//イベント処理をSAVEする
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE7);

			StartCoroutine(MoveScreen());
		}
		else {
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
		}
	}

	private IEnumerator MoveScreen() {
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");
		yield return new WaitForSeconds(1.0f);
		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton",151);
	}

	public void OnUpButton1() {
		DropUpText(0);
	}

	private void DropUpText(int _textNo) {
		//既に鍵がかかっているなら終了
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE7] == Const.EventInfo.ON) {
			return;
		}
		
		PlayShikakeButtonSound();
		
		ApplicationController.shikake7Pass[_textNo]++;

		// Wraps past Z back to A; for example, 25 + 1 = 26 becomes 0.
		if(ApplicationController.shikake7Pass[_textNo] > 25) {
			ApplicationController.shikake7Pass[_textNo] = 0;
		}
		
		m_Text[_textNo].text = m_CharTBL[ApplicationController.shikake7Pass[_textNo]];
	}

	/// <summary>
	/// 仕掛のボタンタップサウンドを再生する
	/// </summary>
	private void PlayShikakeButtonSound() {
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");
	}
	
	public void OnUpButton2() {
		DropUpText(1);
	}

	public void OnUpButton3() {
		DropUpText(2);
	}

	public void OnUpButton4() {
		DropUpText(3);
	}

	public void OnDownButton1() {
		DropDownText(0);
	}

	private void DropDownText(int _textNo) {
		//既に鍵がかかっているなら終了
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE7] == Const.EventInfo.ON) {
			return;
		}
		
		PlayShikakeButtonSound();
		
		ApplicationController.shikake7Pass[_textNo]--;
		
		// Wraps below A to Z; for example, 0 - 1 = -1 becomes 25.
		if(ApplicationController.shikake7Pass[_textNo] < 0) {
			ApplicationController.shikake7Pass[_textNo] = 25;
		}
		
		m_Text[_textNo].text = m_CharTBL[ApplicationController.shikake7Pass[_textNo]];
	}

	public void OnDownButton2() {
		DropDownText(1);
	}
	
	public void OnDownButton3() {
		DropDownText(2);
	}
	
	public void OnDownButton4() {
		DropDownText(3);
	}
}
