/*
 * Using the selected card key deletes it, records SHIKAKE2, plays a sound and lights the reader;
 * the completion callback then starts a one-second wait in Update, after which PanelWall moves to
 * screen 522.
 */
using UnityEngine;
using PathologicalGames;

public class Screen521 : ScreenController 
{
	bool	m_OnWait;										// 待ち中
	float	m_Timer;										// 1秒間のタイマー

	void Update()
	{
		// 1秒間待つ
		if( m_OnWait )
		{
			m_Timer += Time.deltaTime;
			if( m_Timer >= 1.0f )
			{
				// Cleared before sending, so the screen change is requested only once.
				m_OnWait = false;

				// 522
				GameObject.FindWithTag( "PanelWall" ).SendMessage( "OnScreenButton", 522 );
			}
		}
	}

	// カードキーを使うボタンをクリックしたとき
	public void OnUseItemButton()
	{
		// 選択中のアイテムでなければ戻る
		if( ApplicationController.itemInfo[Const.Item.CARD_KEY] != Const.ItemInfo.SELECT_ITEM )
		{
			return;
		}

		// アイテムの削除
		GameObject.FindWithTag( "ItemController" ).SendMessage( "DeleteItem", Const.Item.CARD_KEY );

		// シカケ2解除
		ApplicationController.SaveEventInfoProc( Const.Event.SHIKAKE2 );

		// SE
		GameObject.FindWithTag( "AudioMixerController" ).SendMessage( "PlayCardReaderSound" );

		// カードリーダを点灯させる
		RoomController roomController = GameObject.FindWithTag( "RoomController" ).GetComponent<RoomController>();
		// The callback runs when RoomController finishes lighting, and only then does the timer
		// start.
		roomController.LightCardReader( LightCardReaderComplete );
	}
	// カードリーダの点灯完了
	void LightCardReaderComplete()
	{
		// The timer is reset here, so each wait lasts a full second.
		m_Timer = 0.0f;
		m_OnWait = true;
	}
}
