/*
 * Keeps the screen buttons hidden until RoomController has finished opening the cafe gate, which
 * starts in MoveEndProc.
 */
using UnityEngine;

public class Screen522 : ScreenController
{
	public GameObject	m_ScreenButtonObj;			// 画面ボタンのグループ

	protected override void Start()
	{
		m_ScreenButtonObj.SetActive( false );

		base.Start();
	}

	protected override void MoveEndProc()
	{
		base.MoveEndProc();

		// カフェゲートを開ける
		RoomController roomController = GameObject.FindWithTag( "RoomController" ).GetComponent<RoomController>();
		// OpenCafeGateComplete is the callback that finally shows the buttons.
		roomController.OpenCafeGate( OpenCafeGateComplete );
	}

	// カフェゲートの展開が終わったとき
	void OpenCafeGateComplete()
	{
		// ボタン表示
		m_ScreenButtonObj.SetActive( true );
	}
}
