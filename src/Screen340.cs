/*
 * Runs a four-digit code lock on the door. The entry table is cleared at start; after the move
 * animation ends, the screen opens the door's hidden panel, shows the pad and finds the ten digit
 * models and the OK model by path. Each digit shifts into a four-slot table that keeps the last
 * four digits pressed. OK succeeds when they read 2, 8, 3, 9 and SHIKAKE57 is on; it then saves
 * SHIKAKE58 and moves to screen 350 after one second. Wrong or premature OK presses clear the
 * table, and m_OnButton blocks input during each 0.05-second press.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Screen340 : ScreenController {

	public GameObject m_ShikakeObj;											// シカケを格納
	public GameObject m_GrpButtonObj;										// グループボタンを格納
	private GameObject[] m_ButtonObj = new GameObject[10];					// ボタンを格納
	private GameObject m_OKButtonObj;										// OKボタンを格納
	private bool m_OnButton = false;                                        // ボタン操作中

	/// <summary>
	/// Oldest digit at index 0, newest at index 3. All zeros after ClearAngo, so the code is judged
	/// only on the last four digits pressed since the last clear.
	/// </summary>
	private int[] m_AngoTBL = new int[4];									// 暗号の入力値を格納

	// Use this for initialization
	protected override void Start() {
		// シカケを非表示にする
		m_ShikakeObj.SetActive(false);

		// 暗号を初期化する
		ClearAngo();

		base.Start();
	}

	// 暗号を初期化する
	private void ClearAngo() {
		for (int ii = 0; ii < m_AngoTBL.Length; ii++) {
			m_AngoTBL[ii] = 0;
		}
	}

	// アニメーション終了のコールバック処理
	protected override void MoveEndProc() {
		base.MoveEndProc();

		// シカケ扉を表示中にする
		GameObject.FindWithTag("Door").SendMessage("OpenShikakeTobira");

		// ボタンシカケを表示にする
		m_ShikakeObj.SetActive(true);

		// ロック画像を表示する
		GameObject.FindWithTag("UIController").SendMessage("DispLockImage", true);

		// 数字ボタンシカケを表示にする
		m_GrpButtonObj.SetActive(true);

		// ボタン画像を取得する
		GameObject door = GameObject.FindWithTag("Door");
		m_ButtonObj[0] = door.transform.Find("Grp_door_R/door_shikake_button0").gameObject;
		m_ButtonObj[1] = door.transform.Find("Grp_door_R/door_shikake_button1").gameObject;
		m_ButtonObj[2] = door.transform.Find("Grp_door_R/door_shikake_button2").gameObject;
		m_ButtonObj[3] = door.transform.Find("Grp_door_R/door_shikake_button3").gameObject;
		m_ButtonObj[4] = door.transform.Find("Grp_door_R/door_shikake_button4").gameObject;
		m_ButtonObj[5] = door.transform.Find("Grp_door_R/door_shikake_button5").gameObject;
		m_ButtonObj[6] = door.transform.Find("Grp_door_R/door_shikake_button6").gameObject;
		m_ButtonObj[7] = door.transform.Find("Grp_door_R/door_shikake_button7").gameObject;
		m_ButtonObj[8] = door.transform.Find("Grp_door_R/door_shikake_button8").gameObject;
		m_ButtonObj[9] = door.transform.Find("Grp_door_R/door_shikake_button9").gameObject;
		m_OKButtonObj  = door.transform.Find("Grp_door_R/door_shikake_OKbutton").gameObject;
	}

	// OKボタンを押した時の処理
	public void OnOKButton() {
		// クリア済みの場合は処理を行わない
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE58] == Const.EventInfo.ON) {
			return;
		}

        // ボタン処理中場合は処理を行わない
        if (m_OnButton) {
            return;
        }

        // ボタンを移動させる
        StartCoroutine(CoButtonDown(m_OKButtonObj));

		// シカケ発見前の場合、アンロック音再生
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE57] == Const.EventInfo.OFF) {
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
			// Clearing here as well as on a wrong code means digits typed before SHIKAKE57 was on
			// never count toward the next try.
			ClearAngo();
			return;
		}

		// 正解の場合
		if (m_AngoTBL[0] == 2 &&
			m_AngoTBL[1] == 8 &&
			m_AngoTBL[2] == 3 &&
			m_AngoTBL[3] == 9) {

			// ロックを外す
			GameObject.FindWithTag("UIController").SendMessage("UnlockLockImage");

			// 数字ボタンシカケを非表示にする
			m_GrpButtonObj.SetActive(false);

			// シカケクリアイベントをセーブする
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE58);

			// 画面を移動させる
			StartCoroutine(MoveScreen());

		// 不正解の場合
		} else {
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
			ClearAngo();
		}
	}

	// ボタンを移動させる処理
	private IEnumerator CoButtonDown(GameObject _obj) {
        m_OnButton = true;

		// posBak is taken before the z shift, so the button returns to its exact rest position;
		// the m_OnButton guard stops a second press from shifting it again before the restore.
		Vector3 pos    = _obj.transform.localPosition;
		Vector3 posBak = pos;

		// ボタンを押し込むように移動させる
		pos.z += 0.0026f;
		_obj.transform.localPosition = pos;

		yield return new WaitForSeconds(0.05f);

        m_OnButton = false;

		// ボタンを元に戻す
		_obj.transform.localPosition = posBak;
	}

	// 画面を移動させる
	private IEnumerator MoveScreen() {
		// 移動ボタンを非表示にする
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");

		yield return new WaitForSeconds(1.0f);

		// シカケ表示表の画面に移動する
		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 350);
	}

	// ボタン0が押された時の処理
	public void OnButton0() {
		// OnButton0 to OnButton9 pass their own digit, which serves both as the stored code value
		// and as the index into m_ButtonObj.
		ButtonProc(0);
	}

	// ボタン処理
	private void ButtonProc(int _buttonNo) {
		// クリア済みの場合は処理を行わない
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE58] == Const.EventInfo.ON) {
			return;
		}

		// ボタン操作中の場合は処理を行わない
		if (m_OnButton) {
			return;
		}

		// ボタンタップ音を再生する
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");

		// 暗号番号を設定する
		SetAngo(_buttonNo);

		// ボタンを移動させる
		StartCoroutine(CoButtonDown(m_ButtonObj[_buttonNo]));
	}

	// 暗号を設定する
	private void SetAngo(int _buttonNo) {
		// Shifts every entry one slot toward index 0, dropping the oldest, then writes the new
		// digit at the end. For example, pressing 1, 2, 8, 3, 9 from a cleared table gives
		// [0,0,0,1], [0,0,1,2], [0,1,2,8], [1,2,8,3], [2,8,3,9], which opens the lock.
		for (int ii = 0; ii < m_AngoTBL.Length - 1; ii++) {
			m_AngoTBL[ii] = m_AngoTBL[ii + 1];
		}

		m_AngoTBL[m_AngoTBL.Length - 1] = _buttonNo;
	}

	// ボタン1が押された時の処理
	public void OnButton1() {
		ButtonProc(1);
	}

	// ボタン2が押された時の処理
	public void OnButton2() {
		ButtonProc(2);
	}

	// ボタン3が押された時の処理
	public void OnButton3() {
		ButtonProc(3);
	}

	// ボタン4が押された時の処理
	public void OnButton4() {
		ButtonProc(4);
	}

	// ボタン5が押された時の処理
	public void OnButton5() {
		ButtonProc(5);
	}

	// ボタン6が押された時の処理
	public void OnButton6() {
		ButtonProc(6);
	}

	// ボタン7が押された時の処理
	public void OnButton7() {
		ButtonProc(7);
	}

	// ボタン8が押された時の処理
	public void OnButton8() {
		ButtonProc(8);
	}

	// ボタン9が押された時の処理
	public void OnButton9() {
		ButtonProc(9);
	}
}
