/*
 * Runs a number-pad lock on the register. After the move animation ends, it shows the pad, finds
 * the ten digit models and the OK model under the Regi object, and resets the display to "0".
 * Digit presses append to m_SujiText, up to eight characters, each with a 0.05-second press-in;
 * m_OnButton blocks all input while a press is animating. OK succeeds only when SHIKAKE48 to
 * SHIKAKE51 are all on and the text equals "1060"; it then saves SHIKAKE53 and moves to screen 186
 * after one second. Any other OK puts the text back to "0".
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Screen185 : ScreenController {

	public GameObject m_ShikakeObj;										// シカケを格納
	public GameObject m_GrpButtonObj;									// グループボタンを格納
	public Text m_SujiText;												// 数字テキストを格納

	private GameObject[] m_ButtonObj = new GameObject[10];				// ボタンを格納
	private GameObject m_OKButtonObj;									// OKボタンを格納
	/// <summary>
	/// Set for the 0.05 seconds of any press animation. ButtonProc and OnOKButton both return early
	/// while it is set, which also stops CoButtonDown from saving a rest position while a button is
	/// still pressed.
	/// </summary>
	private bool m_OnButton = false;									// ボタン処理フラグ
	/// <summary>
	/// True while the display holds only the placeholder "0", so the next digit replaces it instead
	/// of being appended.
	/// </summary>
	private bool m_Onfirst = true;										// 最初にボタンを押された状態

	// ボタンの押し込み座標
	private Vector3[] m_OshitaPos = new Vector3[10] {
		new Vector3(1.210f, 1.184f, -3.917f),
		new Vector3(1.059f, 1.281f, -3.888f),
		new Vector3(1.126f, 1.281f, -3.826f),
		new Vector3(1.193f, 1.281f, -3.764f),
		new Vector3(1.090f, 1.260f, -3.921f),
		new Vector3(1.157f, 1.260f, -3.859f),
		new Vector3(1.224f, 1.260f, -3.797f),
		new Vector3(1.120f, 1.228f, -3.953f),
		new Vector3(1.187f, 1.228f, -3.891f),
		new Vector3(1.254f, 1.228f, -3.830f) };

	/// <summary>
	/// Like m_OshitaPos, an absolute local position that CoButtonDown moves the button to, not an
	/// offset added to its current position.
	/// </summary>
	private Vector3 m_OKOshitaPos = new Vector3(1.277f, 1.184f, -3.855f);	// OKボタンの押し込み座標

	// Use this for initialization
	protected override void Start() {
		// シカケを非表示にする
		m_ShikakeObj.SetActive(false);

		base.Start();
	}

	// アニメーション終了のコールバック処理
	protected override void MoveEndProc() {
		base.MoveEndProc();

		// ボタンを表示にする
		m_ShikakeObj.SetActive(true);

		// ロック画像を表示する
		GameObject.FindWithTag("UIController").SendMessage("DispLockImage", true);

		// 数字ボタンシカケを表示にする
		m_GrpButtonObj.SetActive(true);

		// ボタンを取得する
		GameObject regi = GameObject.FindWithTag("Regi");
		m_ButtonObj[0] = regi.transform.Find("regi_button0").gameObject;
		m_ButtonObj[1] = regi.transform.Find("regi_button1").gameObject;
		m_ButtonObj[2] = regi.transform.Find("regi_button2").gameObject;
		m_ButtonObj[3] = regi.transform.Find("regi_button3").gameObject;
		m_ButtonObj[4] = regi.transform.Find("regi_button4").gameObject;
		m_ButtonObj[5] = regi.transform.Find("regi_button5").gameObject;
		m_ButtonObj[6] = regi.transform.Find("regi_button6").gameObject;
		m_ButtonObj[7] = regi.transform.Find("regi_button7").gameObject;
		m_ButtonObj[8] = regi.transform.Find("regi_button8").gameObject;
		m_ButtonObj[9] = regi.transform.Find("regi_button9").gameObject;
		m_OKButtonObj  = regi.transform.Find("regi_button_ok").gameObject;

		// テキストを初期化する
		m_SujiText.text = "0";
	}

	// OKボタンを押した時の処理
	public void OnOKButton() {
		// クリア済みの場合は処理を行わない
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE53] == Const.EventInfo.ON) {
			return;
		}

		// ボタン処理中は処理を行わない
		if (m_OnButton) {
			return;
		}

		// Reset on every OK that gets past the guards, whether the code is right or wrong, so the
		// next digit starts a fresh number.
		m_Onfirst = true;

		// ボタンを移動させる
		StartCoroutine(CoButtonDown(m_OKButtonObj, m_OKOshitaPos));

		// シカケ発見前の場合、アンロック音再生
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE48] == Const.EventInfo.OFF ||
			ApplicationController.eventInfo[Const.Event.SHIKAKE49] == Const.EventInfo.OFF ||
			ApplicationController.eventInfo[Const.Event.SHIKAKE50] == Const.EventInfo.OFF ||
			ApplicationController.eventInfo[Const.Event.SHIKAKE51] == Const.EventInfo.OFF) {
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
			m_SujiText.text = "0";
			return;
		}

		// 正解の場合
		if (m_SujiText.text == "1060") {
			// ロックを外す
			GameObject.FindWithTag("UIController").SendMessage("UnlockLockImage");

			// 数字ボタンシカケを非表示にする
			m_GrpButtonObj.SetActive(false);

			// シカケクリアイベントをセーブする
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE53);

			// 画面を移動させる
			StartCoroutine(MoveScreen());

		// 不正解の場合
		} else {
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
			m_SujiText.text = "0";
		}
	}

	// ボタンを移動させる処理
	private IEnumerator CoButtonDown(GameObject _obj, Vector3 _pos) {
		m_OnButton = true;

		// The rest position is saved first and restored after the wait. This holds because the
		// m_OnButton guard stops a second press from starting while the button sits at its pressed
		// point.
		Vector3 posBak = _obj.transform.localPosition;

		_obj.transform.localPosition = _pos;

		yield return new WaitForSeconds(0.05f);

		m_OnButton = false;

		_obj.transform.localPosition = posBak;
	}

	// 画面を移動させる
	private IEnumerator MoveScreen() {
		// 移動ボタンを非表示にする
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");

		yield return new WaitForSeconds(1.0f);

		// シカケ発見の画面に移動する
		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 186);
	}

	// ボタン0が押された時の処理
	public void OnButton0() {
		ButtonProc(0);
	}

	// ボタン処理
	private void ButtonProc(int _buttonNo) {
		// クリア済みの場合は処理を行わない
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE53] == Const.EventInfo.ON) {
			return;
		}

		// ボタン処理中は処理を行わない
		if (m_OnButton) {
			return;
		}

		// ボタンタップ音を再生する
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");

		// テキスト番号を設定する
		if (m_SujiText.text.Length < 8) {
			// The first digit after a reset overwrites "0"; for example, pressing 1, 0, 6, 0 gives
			// "1", "10", "106", "1060". Once the text reaches eight characters, further digits are
			// ignored, though the sound and the press animation still play.
			if (m_Onfirst) {
				m_Onfirst = false;
				m_SujiText.text = _buttonNo.ToString();
			} else {
				m_SujiText.text += _buttonNo.ToString();
			}
		}

		// ボタンを押し込んだように移動させる
		StartCoroutine(CoButtonDown(m_ButtonObj[_buttonNo], m_OshitaPos[_buttonNo]));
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
