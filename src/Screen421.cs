/*
 * Runs a three-digit dial lock whose digits live in the shared ApplicationController.shikake14Pass
 * array, so they are the same each time the screen is shown. Start hides the gimmick, and
 * MoveEndProc shows it, locks the key image, shows the buttons and copies the stored digits into
 * the labels. Each digit button cycles its digit 0–9. OK compares the label texts with a fixed
 * sequence once SHIKAKE13 is set, then records SHIKAKE14 and moves to screen 422.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using PathologicalGames;

public class Screen421 : ScreenController 
{
	public GameObject	m_ShikakeObj;				// ギミック
	public GameObject	m_GrpButtonObj;				// ボタン類グループ

	// ボタンのテキスト
	public Text[]	m_Text	= new Text[3];

	protected override void Start()
	{
		// Hidden before base.Start so the gimmick stays out of view until MoveEndProc turns it on.
		m_ShikakeObj.SetActive( false );

		base.Start();
	}

	protected override void MoveEndProc()
	{
		base.MoveEndProc();

		// ギミック表示
		m_ShikakeObj.SetActive( true );

		// キー画像ロック
		GameObject.FindWithTag( "UIController" ).SendMessage( "DispLockImage", true );

		// ボタン類グループ表示
		m_GrpButtonObj.SetActive( true );

		// Label i reads shikake14Pass[i], so the shared array must hold at least as many entries
		// as m_Text.
		for( int i = 0; i < m_Text.Length; i ++ )
		{
			m_Text[i].text = ApplicationController.shikake14Pass[i].ToString();
		}
	}

	// OKボタンをクリックしたとき
	public void OnOKButton()
	{
		// シカケ14解除済
		if( ApplicationController.eventInfo[Const.Event.SHIKAKE14] == Const.EventInfo.ON )
		{
			return;
		}

			// シカケ13未解除
		if( ApplicationController.eventInfo[Const.Event.SHIKAKE13] == Const.EventInfo.OFF )
		{
			// SE
			GameObject.FindWithTag( "AudioMixerController" ).SendMessage( "PlayLockKeySound" );

			// Until SHIKAKE13 is set, OK only plays the lock sound, whatever the digits. Past this
			// point a match hides the buttons, records SHIKAKE14 and starts MoveScreen, which
			// hides the move buttons, waits one second and asks PanelWall for screen 422.
			return;
		}

		// キーを回す
		if( m_Text[0].text == "6" && m_Text[1].text == "8" && m_Text[2].text == "4" )
		{
			// キー画像ロック解除
			GameObject.FindWithTag( "UIController" ).SendMessage( "UnlockLockImage" );

			// ボタン類グループ非表示
			m_GrpButtonObj.SetActive( false );

			// シカケ14解除
			ApplicationController.SaveEventInfoProc( Const.Event.SHIKAKE14 );

			// 次画面
			StartCoroutine( MoveScreen() );
		}
		// 失敗
		else
		{
			// SE
			GameObject.FindWithTag( "AudioMixerController" ).SendMessage( "PlayLockKeySound" );
		}
	}

	// 次画面
	IEnumerator MoveScreen()
	{
		// 移動ボタン非表示
		GameObject.FindWithTag( "PanelWall" ).SendMessage( "UnDispMoveButton" );

		// 1秒待つ
		yield return new WaitForSeconds( 1.0f );

		// 次画面
		GameObject.FindWithTag( "PanelWall" ).SendMessage( "OnScreenButton", 422 );
	}

	// ボタン１をクリックしたとき
	public void OnButton1()
	{
		// Buttons 1, 2 and 3 map to indices 0, 1 and 2.
		ButtonProc( 0 );
	}

	// ボタン処理
	void ButtonProc( int _buttonNo )
	{
		// シカケ14解除済
		if( ApplicationController.eventInfo[Const.Event.SHIKAKE14] == Const.EventInfo.ON )
		{
			// Once SHIKAKE14 is set the digits are frozen, with no tap sound.
			return;
		}

		// SE
		GameObject.FindWithTag( "AudioMixerController" ).SendMessage( "PlayButtonTapSound" );

		// The shared digit is updated first and the label is then rewritten from it, which keeps
		// the two in step.
		ApplicationController.shikake14Pass[_buttonNo] = CountUpProc( ApplicationController.shikake14Pass[_buttonNo] );
		m_Text[_buttonNo].text = ApplicationController.shikake14Pass[_buttonNo].ToString();
	}

	// カウントアップ
	int CountUpProc( int _count )
	{
		_count ++;
		// Wraps after 9, for example 9 becomes 10 and then 0, while 5 simply becomes 6.
		if( _count > 9 )
		{
			_count = 0;
		}

		return _count;
	}

	// ボタン２をクリックしたとき
	public void OnButton2()
	{
		ButtonProc( 1 );
	}

	// ボタン３をクリックしたとき
	public void OnButton3()
	{
		ButtonProc( 2 );
	}
}
