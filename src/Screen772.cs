/*
 * Runs the four-dial oven lock. Each of four dial buttons steps a saved dial index through eight
 * positions and animates the matching oven dial, and the OK button checks the four indices against
 * a fixed combination. The indices live in ApplicationController.shikake45Pass, so they persist
 * across screens. A turn sets ApplicationController.onMoveLock, and Update clears it when the turn
 * ends. Once SHIKAKE45 is saved as ON, the dials and OK ignore taps, and a correct entry moves on
 * to screen 773.
 */
using UnityEngine;
using System.Collections;

public class Screen772 : ScreenController
{
	public GameObject m_ShikakeObj;
	public GameObject m_GrpButtonObj;

	//--オーブンのダイヤル
	private GameObject[] m_DialObj = new GameObject[4];

	/// <summary>
	/// Start and end angles of the current turn, read from m_KaitenKakudo using the dial's index
	/// before and after it is stepped.
	/// </summary>
	private float m_StartKakudo;
	private float m_EndKakudo;
	private bool m_OnKaiten;
	/// <summary>
	/// Turn progress from 0 up to just past 1; Update adds deltaTime times 8, so a turn lasts about
	/// 0.125 s.
	/// </summary>
	private float m_Timer;
	/// <summary>
	/// Which dial, 0 to 3, is turning; it matches the button number passed to ButtonProc.
	/// </summary>
	private int m_KaitenIdx;
	/// <summary>
	/// Angle for each dial index 0 to 7, with neighbouring entries 45 degrees apart. From index 5
	/// (-315) to 6 (0), LerpAngle takes the short 45-degree path, not 315 degrees, and the same
	/// holds from 7 (-45) back to 0 (-90).
	/// </summary>
	private float[] m_KaitenKakudo = new float[]
	{
		-90f, -135f, -180f, -225f, -270f, -315f, 0f, -45f
	};

	protected override void Start()
	{
		// Hidden before base.Start because, when the camera does not move, base.Start calls
		// MoveEndProc at once, and MoveEndProc shows this object.
		m_ShikakeObj.SetActive(false);

		GameObject ovenObj = GameObject.FindWithTag("Oven");
		// The dial children are found by name under the object tagged Oven; array slots 0 to 3
		// match buttons 1 to 4.
		m_DialObj[0] = ovenObj.transform.Find("oven_a_dial_naka_1").gameObject;
		m_DialObj[1] = ovenObj.transform.Find("oven_a_dial_naka_2").gameObject;
		m_DialObj[2] = ovenObj.transform.Find("oven_a_dial_naka_3").gameObject;
		m_DialObj[3] = ovenObj.transform.Find("oven_a_dial_naka_4").gameObject;

		base.Start();
	}

	protected override void MoveEndProc()
	{
		base.MoveEndProc();

		//--しかけ表示
		m_ShikakeObj.SetActive(true);
		GameObject.FindWithTag("UIController").SendMessage("DispLockImage", true);

		m_GrpButtonObj.SetActive(true);
	}

	//--ダイヤル回転処理
	void Update()
	{
		if (m_OnKaiten) {
			m_Timer += Time.deltaTime * 8f;
			float z = Mathf.LerpAngle(m_StartKakudo, m_EndKakudo, m_Timer);
			// Only the x Euler angle turns; y and z stay fixed at 90 and 270.
			m_DialObj[m_KaitenIdx].transform.localEulerAngles = new Vector3(z, 90f, 270f);

			// LerpAngle clamps t at 1, so the last frame lands exactly on m_EndKakudo before the
			// turn ends and screen moves are allowed again.
			if (m_Timer > 1f)
			{
				m_OnKaiten = false;
				ApplicationController.onMoveLock = false;
			}
		}
	}

	//--OKボタン:タップ
	public void OnOKButton()
	{
		//--ONなら何もしない
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE45] == Const.EventInfo.ON)
		{
			return;
		}

		//--しかけ41〜44がOFFなら何もしない
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE41] == Const.EventInfo.OFF ||
		    ApplicationController.eventInfo[Const.Event.SHIKAKE42] == Const.EventInfo.OFF ||
		    ApplicationController.eventInfo[Const.Event.SHIKAKE43] == Const.EventInfo.OFF ||
		    ApplicationController.eventInfo[Const.Event.SHIKAKE44] == Const.EventInfo.OFF)
		{
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
			return;
		}

		// Each entry is a dial index from 0 to 7, so the combination is compared as indices, not
		// as angles.
		if (ApplicationController.shikake45Pass[0] == 2 &&
		    ApplicationController.shikake45Pass[1] == 4 &&
		    ApplicationController.shikake45Pass[2] == 5 &&
		    ApplicationController.shikake45Pass[3] == 1)
		{
			GameObject.FindWithTag("UIController").SendMessage("UnlockLockImage");
			m_GrpButtonObj.SetActive(false);

			// Once SHIKAKE45 is saved, later taps on the dials and on OK return early.
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE45);

			StartCoroutine(MoveScreen());
		}
		else
		{
			//--NG音
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
		}
	}
	
	//--次のスクリーンへ移動する
	IEnumerator MoveScreen()
	{
		//--移動ボタンを無効
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");
		
		//--1秒まつ
		yield return new WaitForSeconds(1f);
		
		//--次のスクリーンへ移動
		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 773);
	}

	//--ダイヤル1ボタン:タップ
	public void OnButton1()
	{
		ButtonProc(0);
	}

	//--ボタン処理
	void ButtonProc(int _buttonNo)
	{
		//--ONなら何もしない
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE45] == Const.EventInfo.ON)
		{
			return;
		}

		//--回転中なら何もしない
		if (m_OnKaiten)
		{
			return;
		}

		//--タップ音
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");

		//--開始ダイヤル角度設定
		m_StartKakudo = m_KaitenKakudo[ApplicationController.shikake45Pass[_buttonNo]];

		//--ダイヤル保存値を1進める
		ApplicationController.shikake45Pass[_buttonNo]++;
		// Wraps 7 back to 0, so eight taps bring a dial back to where it started.
		if (ApplicationController.shikake45Pass[_buttonNo] > 7)
		{
			ApplicationController.shikake45Pass[_buttonNo] = 0;
		}

		//--終了ダイヤル角度設定
		m_EndKakudo = m_KaitenKakudo[ApplicationController.shikake45Pass[_buttonNo]];

		StartKaitenProc(_buttonNo);
	}

	//--回転アニメ開始処理
	void StartKaitenProc(int _buttonNo)
	{
		// Blocks screen moves until Update finishes the turn; only Update clears this flag.
		ApplicationController.onMoveLock = true;
		m_KaitenIdx = _buttonNo;
		m_Timer = 0f;
		m_OnKaiten = true;
	}

	//--ダイヤル2ボタン:タップ
	public void OnButton2()
	{
		ButtonProc(1);
	}

	//--ダイヤル3ボタン:タップ
	public void OnButton3()
	{
		ButtonProc(2);
	}

	//--ダイヤル4ボタン:タップ
	public void OnButton4()
	{
		ButtonProc(3);
	}
}
