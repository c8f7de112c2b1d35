/*
 * Runs a left/right code lock on TanaA. When the move ends it shows the puzzle, the lock image and
 * the buttons, and clears the entry. Each left or right press plays a sound, briefly lifts the
 * matching TanaA button and appends 1 or 2 to a rolling history of five presses. OK is checked
 * only when event SHIKAKE15 is not OFF and SHIKAKE16 is not ON. A match unlocks the lock, saves
 * SHIKAKE16, removes SOGANKYO and moves to screen 131; anything else plays the lock sound and
 * clears the entry.
 */
using UnityEngine;
using System.Collections;

public class Screen130 : ScreenController {

	public GameObject	m_ShikakeObj;
	public GameObject	m_GrpButtonObj;

	private GameObject	m_LeftButtonObj;
	private GameObject	m_RightButtonObj;

	private const int CONST_LEFT = 1;
	private const int CONST_RIGHT = 2;

	/// <summary>
	/// Holds the last five presses, oldest first; 0 means no press has been recorded in that slot
	/// since the last clear.
	/// </summary>
	private int[] 	m_AngoTBL = new int[5];

	protected override void Start() {
		m_ShikakeObj.SetActive(false);

		GameObject	tanaObj = GameObject.FindWithTag("TanaA");
		// The buttons are looked up by path under the TanaA object so that the press coroutines
		// can move them.
		m_LeftButtonObj = tanaObj.transform.Find("GRP_tana_a_hiraki/tana_a_hiraki_ue_L_Button").gameObject;
		m_RightButtonObj = tanaObj.transform.Find("GRP_tana_a_hiraki/tana_a_hiraki_ue_R_Button").gameObject;

		base.Start();
	}

	override protected void MoveEndProc() {
		base.MoveEndProc();

		m_ShikakeObj.SetActive(true);

		GameObject.FindWithTag("UIController").SendMessage("DispLockImage",true);
		m_GrpButtonObj.SetActive(true);

		ClearAngo();
	}

	private void ClearAngo() {
		for(int i=0; i<m_AngoTBL.Length; i++) {
			m_AngoTBL[i] = 0;
		}
	}

	/// <summary>
	/// OKボタンON
	/// </summary>
	public void OnOKButton() {
		//既に鍵がかかっているなら終了
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE16] == Const.EventInfo.ON) {
			return;
		}

		//仕掛等が解けていない場合は音を鳴らす
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE15] == Const.EventInfo.OFF) {
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
			// Clearing here means presses made before the earlier puzzle was solved never count
			// toward the code.
			ClearAngo();
			return;
		}

		// SetAngo keeps only the last five presses, so extra presses before the correct five still
		// open the lock; for example, L,R,L,L,R,L leaves R,L,L,R,L in the table.
		if(m_AngoTBL[0] == CONST_RIGHT && m_AngoTBL[1] == CONST_LEFT && m_AngoTBL[2] == CONST_LEFT && m_AngoTBL[3] == CONST_RIGHT && m_AngoTBL[4] == CONST_LEFT) {
			GameObject.FindWithTag("UIController").SendMessage("UnlockLockImage");
			
			m_GrpButtonObj.SetActive(false);

			//イベント処理をSAVEする
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE16);

			GameObject.FindWithTag("ItemController").SendMessage("DeleteItem",Const.Item.SOGANKYO);

			StartCoroutine(MoveScreen());
		}
		else {
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
			ClearAngo();
			return;
		}
	}

	private IEnumerator MoveScreen() {
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");
		yield return new WaitForSeconds(1.0f);
		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton",131);
	}

	/// <summary>
	/// 左ボタン
	/// </summary>
	public void OnLeftButton() {
		//既に鍵がかかっているなら終了
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE16] == Const.EventInfo.ON) {
			return;
		}

		PlayShikakeButtonSound();

		StartCoroutine("CoLeftButtonDown");

		SetAngo(CONST_LEFT);
	}

	/// <summary>
	/// 仕掛のボタンタップサウンドを再生する
	/// </summary>
	private void PlayShikakeButtonSound() {
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");
	}

	/// <summary>
	/// 左ボタンのＰＵＳＨアニメ
	/// </summary>
	/// <returns>The left button down.</returns>
	private IEnumerator CoLeftButtonDown() {
		// Taking the 0.025 lift back off undoes it, even after a second press within the 0.05
		// seconds.
		Vector3	pos = m_LeftButtonObj.transform.localPosition;

		pos.y += 0.025f;

		m_LeftButtonObj.transform.localPosition = pos;

		yield return new WaitForSeconds(0.05f);

		pos = m_LeftButtonObj.transform.localPosition;
		pos.y -= 0.025f;
		m_LeftButtonObj.transform.localPosition = pos;
	}

	/// <summary>
	/// Shifts every entry one slot toward index 0, dropping the oldest, and writes the new press
	/// into the last slot; for example, [0,0,0,0,2] plus LEFT gives [0,0,0,2,1].
	/// </summary>
	private void SetAngo(int _buttonNo) {
		for(int i=0; i<m_AngoTBL.Length-1; i++) {
			m_AngoTBL[i] = m_AngoTBL[i+1];
		}
		
		m_AngoTBL[m_AngoTBL.Length-1] = _buttonNo;
	}

	/// <summary>
	/// 右ボタン
	/// </summary>
	public void OnRightButton() {
		//既に鍵がかかっているなら終了
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE16] == Const.EventInfo.ON) {
			return;
		}

		PlayShikakeButtonSound();
		
		StartCoroutine("CoRightButtonDown");

		SetAngo(CONST_RIGHT);
	}
	
	/// <summary>
	/// 右ボタンのＰＵＳＨアニメ
	/// </summary>
	/// <returns>The right button down.</returns>
	private IEnumerator CoRightButtonDown() {
		Vector3	pos = m_RightButtonObj.transform.localPosition;
		
		pos.y += 0.025f;
		
		m_RightButtonObj.transform.localPosition = pos;
		
		yield return new WaitForSeconds(0.05f);
		
		// As with the left button, the lift is removed from the current position, so overlapping
		// presses still return the button to its starting height.
		pos = m_RightButtonObj.transform.localPosition;
		pos.y -= 0.025f;
		m_RightButtonObj.transform.localPosition = pos;
	}
}
