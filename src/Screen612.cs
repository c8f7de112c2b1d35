/*
 * Topping screen in the cafe. Buttons stay disabled from Start until MoveEndProc, and the undo
 * button follows the same rule as the drink-bar screen. Each topping button needs a held or
 * selected drink and enabled buttons, then starts SetTopping. That coroutine locks movement and
 * hides the menu and move buttons, sets the juice, saves the topping to PlayerPrefs, waits 0.8 s,
 * shows the topping with an effect and sound, waits 1.0 s, then restores everything.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;

public class Screen612 : ScreenController 
{
	/// <summary>
	/// Found in Start as the child Grp_drink_glass under the Cafe object.
	/// </summary>
	GameObject	m_GrpDrinkGlassObj;		// ドリンクグラスのグループ
	/// <summary>
	/// False from Start until MoveEndProc, and false again while SetTopping runs.
	/// </summary>
	bool		m_OnButton;				// ボタン操作が可能か

	protected override void Start()
	{
		// 「元に戻す」ボタンの表示設定
		SetDispUndoButton();

		// ドリンクグラスのグループを取得する
		m_GrpDrinkGlassObj = GameObject.FindWithTag( "Cafe" ).transform.Find( "Grp_drink_glass" ).gameObject;

		// ボタン操作を禁止する
		m_OnButton = false;

		// base.Start runs after the undo setup and the glass lookup.
		base.Start();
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

	/// <summary>
	/// Buttons become usable only after the move has ended.
	/// </summary>
	protected override void MoveEndProc()
	{
		base.MoveEndProc();

		// ボタン操作を開始する
		m_OnButton = true;
	}

	// イチゴをのせるボタンをクリックしたとき
	public void OnIchigoButton()
	{
		// ドリンク未獲得
		if( ApplicationController.itemInfo[Const.Item.DRINK] == Const.ItemInfo.NO_ITEM )
		{
			// No drink yet, so the topping is ignored.
			return;
		}

		// ドリンク使用済み
		if( ApplicationController.itemInfo[Const.Item.DRINK] == Const.ItemInfo.DELETE_ITEM )
		{
			// A used drink cannot be topped.
			return;
		}

		// ボタン操作中でなければ戻る
		if( !m_OnButton )
		{
			// This check also rejects taps made during the roughly 1.8 s (0.8 + 1.0) of a running
			// topping sequence.
			return;
		}

		// トッピングをする共通処理
		StartCoroutine( SetTopping( Const.ToppingType.Ichigo ) );
	}
	// トッピングをする共通処理
	IEnumerator SetTopping( int _topping )
	{
		// ボタン操作禁止
		m_OnButton	= false;

		// ロック開始
		ApplicationController.onMoveLock	= true;

		// メニューボタン非表示
		GameObject.FindWithTag( "UIController" ).SendMessage( "UnDispMenuButton" );

		// 移動ボタン非表示
		GameObject.FindWithTag( "PanelWall" ).SendMessage( "UnDispMoveButton" );

		// ドリンク上げる
		m_GrpDrinkGlassObj.SetActive( true );
		// The glass is shown and placed at fixed local positions around the juice step.
		m_GrpDrinkGlassObj.transform.localPosition	= new Vector3( -5.825f, 1.0f, -5.684f );

		// ジュースをそそぐ
		GameObject.FindWithTag( "Cafe" ).SendMessage( "SetJuice" );

		// ドリンク下げる
		m_GrpDrinkGlassObj.transform.localPosition	= new Vector3( -6.684f, 1.537f, -5.935f );

		// トッピングのタイプを保存
		ApplicationController.drinkTopping	= _topping;
		// The chosen topping is stored in the shared field and written to PlayerPrefs before the
		// first wait.
		PlayerPrefs.SetInt( Const.PlayerPrefsKey.DrinkTopping, ApplicationController.drinkTopping );
		// Save flushes the topping value right away.
		PlayerPrefs.Save();
	
		// 待つ
		yield return new WaitForSeconds( 0.8f );

		// トッピングをのせる
		GameObject.FindWithTag( "Cafe" ).SendMessage( "SetTopping" );

		// エフェクト
		var poofPrefab	= PoolManager.Pools[ "Effect" ].prefabs[ "CFXM_MagicPoof" ];
		// Takes the pooled CFXM_MagicPoof effect from the Effect pool and spawns it at a fixed
		// position with no rotation.
		PoolManager.Pools[ "Effect" ].Spawn( poofPrefab, new Vector3( -6.717f, 1.654f, -5.935f ), Quaternion.identity );

		// トッピングSE
		GameObject.FindWithTag( "AudioMixerController" ).SendMessage( "PlayToppingSound" );

		// 表示しているドリンクのトッピングを表示する
		GameObject.FindWithTag( "ItemDrink" ).SendMessage( "SetDrink" );

		// 待つ
		yield return new WaitForSeconds( 1.0f );

		// ドリンク非表示
		m_GrpDrinkGlassObj.SetActive( false );

		// メニューボタン表示
		GameObject.FindWithTag( "UIController" ).SendMessage( "DispMenuButton" );

		// 移動ボタン表示
		GameObject.FindWithTag( "PanelWall" ).SendMessage( "DispMoveButton" );

		// ボタン操作開始
		m_OnButton	= true;

		// ロック終了
		ApplicationController.onMoveLock	= false;
	}
	// ライムをのせるボタンをクリックしたとき
	public void OnLimeButton()
	{
		// ドリンク未獲得
		if( ApplicationController.itemInfo[Const.Item.DRINK] == Const.ItemInfo.NO_ITEM )
		{
			// Lime uses the same three guards as the strawberry button.
			return;
		}

		// ドリンク使用済み
		if( ApplicationController.itemInfo[Const.Item.DRINK] == Const.ItemInfo.DELETE_ITEM )
		{
			return;
		}

		// ボタン操作中でなければ戻る
		if( !m_OnButton )
		{
			// Blocked while a sequence runs or before the move ends.
			return;
		}

		// トッピングをする共通処理
		StartCoroutine( SetTopping( Const.ToppingType.Lime ) );
	}

	// パセリをのせるボタンをクリックしたとき
	public void OnHarbButton()
	{
		// ドリンク未獲得
		if( ApplicationController.itemInfo[Const.Item.DRINK] == Const.ItemInfo.NO_ITEM )
		{
			return;
		}

		// ドリンク使用済み
		if( ApplicationController.itemInfo[Const.Item.DRINK] == Const.ItemInfo.DELETE_ITEM )
		{
			return;
		}

		// ボタン操作中でなければ戻る
		if( !m_OnButton )
		{
			// Parsley passes ToppingType.Harb after the same guards.
			return;
		}

		// トッピングをする共通処理
		StartCoroutine( SetTopping( Const.ToppingType.Harb ) );
	}

	// チェリーをのせるボタンをクリックしたとき
	public void OnCherryButton()
	{
		// ドリンク未獲得
		if( ApplicationController.itemInfo[Const.Item.DRINK] == Const.ItemInfo.NO_ITEM )
		{
			return;
		}

		// ドリンク使用済み
		if( ApplicationController.itemInfo[Const.Item.DRINK] == Const.ItemInfo.DELETE_ITEM )
		{
			return;
		}

		// ボタン操作中でなければ戻る
		if( !m_OnButton )
		{
			// Cherry differs from the other buttons only in its topping value.
			return;
		}

		// トッピングをする共通処理
		StartCoroutine( SetTopping( Const.ToppingType.Cherry ) );
	}
}
