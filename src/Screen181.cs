/*
 * Drives a four-dial drawer lock. After the screen's move animation ends, it shows the puzzle and
 * the lock image, finds the four button models under the RoomController object, and redraws each
 * dial from ApplicationController.shikake12Pass. Each button press advances one dial value through
 * 0 to 4 in that shared array, plays a short press-in and redraws that dial. OK compares the four
 * values with 4, 1, 3, 2; a match unlocks, saves SHIKAKE12 and, after one second, moves to screen
 * 182. Once SHIKAKE12 is saved, the buttons and OK do nothing; before SHIKAKE11 is on, OK only
 * plays the lock sound.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Screen181 : ScreenController {

    public GameObject m_ShikakeObj;												// シカケを格納
    public GameObject m_GrpButtonObj;											// グループボタンを格納

    /// <summary>
    /// Marks for dial 1; SetImageProc shows the first N of these objects, where N is that dial's
    /// value in shikake12Pass.
    /// </summary>
    public GameObject[] m_Memori1Obj = new GameObject[4];						// 1番目の目盛りを格納
    public GameObject[] m_Memori2Obj = new GameObject[4];						// 2番目の目盛りを格納
    public GameObject[] m_Memori3Obj = new GameObject[4];						// 3番目の目盛りを格納
    public GameObject[] m_Memori4Obj = new GameObject[4];						// 4番目の目盛りを格納

    /// <summary>
    /// Filled only in MoveEndProc, by path lookup under the RoomController object; CoButtonDown
    /// indexes this array, so button presses depend on that callback having already run.
    /// </summary>
    private GameObject[] m_ButtonObj = new GameObject[4];						// ボタンを格納

    // Use this for initialization
    protected override void Start() {
        // シカケを非表示にする
        m_ShikakeObj.SetActive(false);

        // Hidden before base.Start runs, and shown again only in MoveEndProc.
        base.Start();
    }

    // アニメーション終了のコールバック処理
    protected override void MoveEndProc() {
        base.MoveEndProc();

        // ボタンシカケを表示にする
        m_ShikakeObj.SetActive(true);

        // ロック画像を表示する
        GameObject.FindWithTag("UIController").SendMessage("DispLockImage", true);

        // グループボタンを表示にする
        m_GrpButtonObj.SetActive(true);

        // ボタンを取得する
        GameObject RoomController = GameObject.FindWithTag("RoomController");
        m_ButtonObj[0] = RoomController.transform.Find("GRP_regi/rezi_counter_hikidashi_button1").gameObject;
        m_ButtonObj[1] = RoomController.transform.Find("GRP_regi/rezi_counter_hikidashi_button2").gameObject;
        m_ButtonObj[2] = RoomController.transform.Find("GRP_regi/rezi_counter_hikidashi_button3").gameObject;
        m_ButtonObj[3] = RoomController.transform.Find("GRP_regi/rezi_counter_hikidashi_button4").gameObject;

        // Redraws every dial from the stored values, so entries made on an earlier visit reappear;
        // any index past 3 matches no branch in SetImage and changes nothing.
        for (int ii = 0; ii < ApplicationController.shikake12Pass.Length; ii++) {
            SetImage(ii);
        }
    }

    // OKボタンが押された時の処理
    public void OnOKButton() {
        // クリア済みの場合は処理を行わない
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE12] == Const.EventInfo.ON) {
            return;
        }

        // シカケ発見前の場合、アンロック音再生
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE11] == Const.EventInfo.OFF) {
            // Before SHIKAKE11 is on, OK behaves as locked even if the dials already read 4, 1, 3,
            // 2.
            GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
            return;
        }

        // 正解の場合
		if (ApplicationController.shikake12Pass[0] == 4 &&
			ApplicationController.shikake12Pass[1] == 1 &&
			ApplicationController.shikake12Pass[2] == 3 &&
			ApplicationController.shikake12Pass[3] == 2) {
            // ロックを外す
            GameObject.FindWithTag("UIController").SendMessage("UnlockLockImage");

            // グループボタンを非表示にする
            m_GrpButtonObj.SetActive(false);

            // シカケクリアイベントをセーブする
            ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE12);

            StartCoroutine(MoveScreen());

        // 不正解の場合
        } else {
            GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
        }
    }

    // 画面を移動させる
    private IEnumerator MoveScreen() {
        // 移動ボタンを非表示にする
        GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");

        yield return new WaitForSeconds(1.0f);

        // 引き出しの画面に移動する
		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 182);
    }

    // ボタン1が押された時の処理
    public void OnButton1() {
        // OnButton1 to OnButton4 pass indices 0 to 3, which select both the value in shikake12Pass
        // and the model in m_ButtonObj.
        ButtonProc(0);
    }

    // ボタン処理
    private void ButtonProc(int _buttonNo) {
        // クリア済みの場合は処理を行わない
        if (ApplicationController.eventInfo[Const.Event.SHIKAKE12] == Const.EventInfo.ON) {
            // After the clear is saved, the dial values and button models stay as they are.
            return;
        }

        // ボタンタップ音を再生する
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");

        // ボタンを押し込んだように移動させる
        StartCoroutine(CoButtonDown(_buttonNo));

        // カウントアップする
        ApplicationController.shikake12Pass[_buttonNo] = CountUpProc(ApplicationController.shikake12Pass[_buttonNo]);

        // 画像を設定する
        SetImage(_buttonNo);
    }

    // ボタンを押し込んだように移動させるコールチン
    private IEnumerator CoButtonDown(int _button) {
        // The button is brought back by the depth it was pushed, so a second press within the
        // 0.05 seconds does not leave it pushed in.
        Vector3 pos = m_ButtonObj[_button].transform.localPosition;

        // ボタンを押し込むように移動させる
        pos.z += 0.015f;
        m_ButtonObj[_button].transform.localPosition = pos;

        yield return new WaitForSeconds(0.05f);

        // ボタンを元に戻す
        pos = m_ButtonObj[_button].transform.localPosition;
        pos.z -= 0.015f;
        m_ButtonObj[_button].transform.localPosition = pos;
    }

    // カウントアップする
    private int CountUpProc(int _count) {
        // Cycles 0, 1, 2, 3, 4, 0: a value of 4 becomes 5, which is over 4, so 0 is returned. The
        // five values fit the four mark objects per dial, with 0 showing none.
        _count++;
        if (_count > 4) {
            _count = 0;
        }

        return _count;
    }

    // 画像を設定する
    private void SetImage(int _buttonNo) {
        // 目盛りを変更する
        if (_buttonNo == 0) {
            SetImageProc(m_Memori1Obj, ApplicationController.shikake12Pass[_buttonNo]);
        } else if (_buttonNo == 1) {
            SetImageProc(m_Memori2Obj, ApplicationController.shikake12Pass[_buttonNo]);
        } else if (_buttonNo == 2) {
            SetImageProc(m_Memori3Obj, ApplicationController.shikake12Pass[_buttonNo]);
        } else if (_buttonNo == 3) {
            SetImageProc(m_Memori4Obj, ApplicationController.shikake12Pass[_buttonNo]);
        }
    }

    // 画像設定処理
    private void SetImageProc(GameObject[] _objTBL, int _count) {
        // Turns on the objects whose index is below _count and turns off the rest. With _count 2,
        // objects 0 and 1 show and 2 and 3 hide; 0 hides all, and 4 or more shows all.
        for (int ii = 0; ii < _objTBL.Length; ii++) {
            if (ii < _count) {
                _objTBL[ii].SetActive(true);
            } else {
                _objTBL[ii].SetActive(false);
            }
        }
    }

    // ボタン2が押された時の処理
    public void OnButton2() {
        ButtonProc(1);
    }

    // ボタン3が押された時の処理
    public void OnButton3() {
        ButtonProc(2);
    }

    // ボタン4が押された時の処理
    public void OnButton4() {
        ButtonProc(3);
    }
}
