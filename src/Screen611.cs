/*
 * Drink-bar screen in the cafe. Start sets up the undo button: it is hidden first and shown only
 * while SHIKAKE31 is unset and the drink is held or selected. Flavor buttons send PanelWall to a
 * screen per flavor through SosoguDrink, but only while a drink is held or selected. The milk
 * button either pours the selected milk in or, once milk is used, behaves like a flavor button.
 * Taking the drink is allowed once.
 */
using UnityEngine;
using PathologicalGames;

public class Screen611 : MonoBehaviour 
{
	/// <summary>
	/// Every button handler checks this first; Start sets it to true.
	/// </summary>
	bool	m_OnButton	= true;		// ボタン操作が可能か

	// 開始
	void Start()
	{
		// 「元に戻す」ボタンの表示設定
		SetDispUndoButton();

		// ボタン操作開始
		m_OnButton	= true;
	}

	// 「元に戻す」ボタンの表示設定
	void SetDispUndoButton()
	{
		// 非表示にする
		GameObject.FindWithTag( "Cafe" ).SendMessage( "SetActiveUndoButton", false );

		// 以下の条件がすべて満たしていれば表示する

		// シカケ31解除していない
		if( ApplicationController.eventInfo[Const.Event.SHIKAKE31] == Const.EventInfo.OFF )
		{
			// アイテム「飲み物」取得済み
			if( ApplicationController.itemInfo[Const.Item.DRINK] == Const.ItemInfo.GET_ITEM ||
				ApplicationController.itemInfo[Const.Item.DRINK] == Const.ItemInfo.SELECT_ITEM )
			{
				// 表示する
				GameObject.FindWithTag( "Cafe" ).SendMessage( "SetActiveUndoButton", true );
			}
		}
	}

	// ミルクボタンをクリックしたとき
	public void OnMilkButton()
	{
		// ボタン操作中でなければ戻る
		if( !m_OnButton )
		{
			// Selected milk is consumed and SHIKAKE24 is recorded. Once milk is used it leads to
			// screen 613. Milk that is merely held, or absent, does nothing.
			return;
		}

		// 選択中のアイテムならば
		if( ApplicationController.itemInfo[Const.Item.MILK] == Const.ItemInfo.SELECT_ITEM )
		{
			// SE
			GameObject.FindWithTag( "AudioMixerController" ).SendMessage( "PlaySosoguDrinkSound" );

			// アイテムの削除
			GameObject.FindWithTag( "ItemController" ).SendMessage( "DeleteItem", Const.Item.MILK );

			// シカケ24解除
			ApplicationController.SaveEventInfoProc( Const.Event.SHIKAKE24 );

			// ドリンクバーのミルク設定
			GameObject.FindWithTag( "Cafe" ).SendMessage( "SetDrinkbarMilk" );
		}
		// アイテム使用済みならば
		else if( ApplicationController.itemInfo[Const.Item.MILK] == Const.ItemInfo.DELETE_ITEM )
		{
			// ソーグドリンクした時の処理
			SosoguDrink( 613 );
		}
	}
	// ソーグドリンクした時の処理
	void SosoguDrink( int _screenNo )
	{
		// ドリンク未取得
		if( ApplicationController.itemInfo[Const.Item.DRINK] == Const.ItemInfo.NO_ITEM )
		{
			// With no drink obtained yet, no screen change happens.
			return;
		}

		// ドリンク使用済み
		if( ApplicationController.itemInfo[Const.Item.DRINK] == Const.ItemInfo.DELETE_ITEM )
		{
			// A used drink also blocks the change.
			return;
		}

		//------------

		// ドリンクにトッピングがあったら除去する
		if( ApplicationController.drinkType2 != Const.DrinkType.None )
		{
			// A second drink type counts as a topping; both types are cleared so the poured drink
			// starts plain.
			ApplicationController.drinkType1 = Const.DrinkType.None;
			ApplicationController.drinkType2 = Const.DrinkType.None;
			PlayerPrefs.SetInt( Const.PlayerPrefsKey.DrinkType1, ApplicationController.drinkType1 );
			PlayerPrefs.SetInt( Const.PlayerPrefsKey.DrinkType2, ApplicationController.drinkType2 );
			// Flushes both cleared values to PlayerPrefs.
			PlayerPrefs.Save();
		}

		// 次画面
		GameObject.FindWithTag( "PanelWall" ).SendMessage( "OnScreenButton", _screenNo );
	}
	// イチゴオレボタンをクリックしたとき
	public void OnIchigoButton()
	{
		// ボタン操作中でなければ戻る
		if( !m_OnButton )
		{
			// Strawberry leads to 614, and the following buttons lead to 615 through 618 in order.
			return;
		}

		// ソーグドリンクした時の処理
		SosoguDrink( 614 );
	}

	// カフェオレボタンをクリックしたとき
	public void OnCoffeeButton()
	{
		// ボタン操作中でなければ戻る
		if( !m_OnButton )
		{
			return;
		}

		// ソーグドリンクした時の処理
		SosoguDrink( 615 );
	}

	// メロンソーダボタンをクリックしたとき
	public void OnMeronButton()
	{
		// ボタン操作中でなければ戻る
		if( !m_OnButton )
		{
			return;
		}

		// ソーグドリンクした時の処理
		SosoguDrink( 616 );
	}

	// グレープフルーツジュースボタンをクリックしたとき
	public void OnGrapeFruitButton()
	{
		// ボタン操作中でなければ戻る
		if( !m_OnButton )
		{
			return;
		}

		// ソーグドリンクした時の処理
		SosoguDrink( 617 );
	}

	// ぶどうジュースボタンをクリックしたとき
	public void OnGrapeButton()
	{
		// ボタン操作中でなければ戻る
		if( !m_OnButton )
		{
			return;
		}

		// ソーグドリンクした時の処理
		SosoguDrink( 618 );
	}

	// ドリンクをとるボタンをクリックしたとき
	public void OnGetDrinkButton()
	{
		// ボタン操作中でなければ戻る
		if( !m_OnButton )
		{
			// The drink can be taken only from NO_ITEM. Afterwards the undo button is shown
			// directly, because the drink is now held and SHIKAKE31 is not checked here.
			return;
		}

		// ドリンク未獲得
		if( ApplicationController.itemInfo[Const.Item.DRINK] == Const.ItemInfo.NO_ITEM )
		{
			// ドリンクを入手する
			GameObject.FindWithTag( "ItemController" ).SendMessage( "GetItem", Const.Item.DRINK );

			// ドリンク非表示
			GameObject.FindWithTag( "Cafe" ).SendMessage( "UnDispDrink" );

			// 「元に戻す」ボタンの表示
			GameObject.FindWithTag( "Cafe" ).SendMessage( "SetActiveUndoButton", true );
		}
	}
}
