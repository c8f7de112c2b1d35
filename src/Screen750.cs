/*
 * Runs a four-button shape lock kept in ApplicationController.shikake37Pass. Each press steps one
 * entry through 0 to 3 and swaps that button's sprite. MoveEndProc redraws the saved entries when
 * the camera arrives. OK needs all four events SHIKAKE33 to SHIKAKE36 set and the entries 3, 1, 2,
 * 0. On success it hides the buttons, saves SHIKAKE37 and, after one second, asks the panel to
 * show screen 751. After SHIKAKE37 is on, the OK button and the shape buttons return at once.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Screen750 : ScreenController {

	// ロック画像オブジェクト
	public GameObject m_ShikakeObj;
	// ボタングループオブジェクト
	public GameObject m_GrpButtonObj;
	// 図形画像リスト
	public Image[] m_ZukeiImage = new Image[4];
	// 図形スプライトリスト
	public Sprite[] m_ZukeiSprite = new Sprite[4];

	/// <summary>
	/// 画面描画時の開始処理
	/// </summary>
	protected override void Start() {
		// Kept hidden during the camera move and made visible in MoveEndProc.
		m_ShikakeObj.SetActive(false);

		base.Start();
	}

	/// <summary>
	/// カメラ移動終了時の処理
	/// </summary>
	protected override void MoveEndProc() {
		base.MoveEndProc();

		m_ShikakeObj.SetActive(true);
		GameObject.FindWithTag("UIController").SendMessage("DispLockImage", true);

		m_GrpButtonObj.SetActive(true);
		for (int i = 0; i < m_ZukeiImage.Length; i++) {
			// Restores the sprites from the stored entries, each of which must be 0 to 3 to index
			// the sprite array.
			m_ZukeiImage[i].sprite = m_ZukeiSprite[ApplicationController.shikake37Pass[i]];
		}
	}
	
	/// <summary>
	/// OKボタン押下時の処理
	/// </summary>
	public void OnOKButton() {
		// Already unlocked, so the press is ignored.
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE37] == Const.EventInfo.ON) { return; }

		// 荷物解除条件を満たしていなければ終了
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE33] == Const.EventInfo.OFF ||
			ApplicationController.eventInfo[Const.Event.SHIKAKE34] == Const.EventInfo.OFF ||
			ApplicationController.eventInfo[Const.Event.SHIKAKE35] == Const.EventInfo.OFF ||
			ApplicationController.eventInfo[Const.Event.SHIKAKE36] == Const.EventInfo.OFF) {
			// If any one of the four prior events is off, the lock sound plays and the combination
			// is not checked.
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
			return;
		}

		// 開閉条件を満たしているかチェック
		if (ApplicationController.shikake37Pass[0] == 3 &&
			ApplicationController.shikake37Pass[1] == 1 &&
			ApplicationController.shikake37Pass[2] == 2 &&
			ApplicationController.shikake37Pass[3] == 0) {

			// ロック解除
			GameObject.FindWithTag("UIController").SendMessage("UnlockLockImage");
			// Hides the shape buttons so the entries cannot change while the screen switch is
			// pending.
			m_GrpButtonObj.SetActive(false);
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE37);

			// 次の画面へ移動
			StartCoroutine(MoveScreen());

		} else {
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
		}
	}

	private IEnumerator MoveScreen() {
		// 移動ボタンの表示を消して次の画面を表示
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");
		// Waits one second between hiding the move buttons and requesting screen 751.
		yield return new WaitForSeconds(1f);
		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 751);
	}

	//---------------------------------------------------------------------------
	// 図形ボタン1押下時の処理
	public void OnButton1() {
		ButtonProc(0);
	}

	private void ButtonProc(int _buttonNo) {
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE37] == Const.EventInfo.ON) { return; }

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");
		// For example, an entry at 3 becomes 0, and the sprite below then shows index 0.
		ApplicationController.shikake37Pass[_buttonNo] = CountUpProc(ApplicationController.shikake37Pass[_buttonNo]);
		m_ZukeiImage[_buttonNo].sprite = m_ZukeiSprite[ApplicationController.shikake37Pass[_buttonNo]];
	}

	private int CountUpProc(int _count) {
		_count++;
		// Keeps the entry in 0 to 3: 1 steps to 2, and 3 wraps to 0.
		if (_count > 3) { _count = 0; }
		return _count;
	}
	
	// 図形ボタン2押下時の処理
	public void OnButton2() {
		ButtonProc(1);
	}

	// 図形ボタン3押下時の処理
	public void OnButton3() {
		ButtonProc(2);
	}
	
	// 図形ボタン4押下時の処理
	public void OnButton4() {
		ButtonProc(3);
	}
}
