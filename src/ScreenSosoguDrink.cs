using UnityEngine;
using System.Collections;

/// <summary>
/// Pour screen (613 to 618): pours its drink into the held glass, the first pour as drinkType1 and
/// the second as drinkType2, then goes back to the drink bar (611).
/// </summary>
public class ScreenSosoguDrink : ScreenController
{
	protected int		m_DrinkType;			// そそぐドリンク
	protected string	m_SosoguObjName;		// そそぐオブジェクト名

	protected override void MoveEndProc()
	{
		base.MoveEndProc();

		StartCoroutine( SosoguDrink() );
	}

	// ドリンクをそそぐ
	IEnumerator SosoguDrink()
	{
		// ロック開始
		ApplicationController.onMoveLock	= true;
		GameObject.FindWithTag( "UIController" ).SendMessage( "UnDispMenuButton" );
		GameObject.FindWithTag( "PanelWall" ).SendMessage( "UnDispMoveButton" );

		// ドリンクのタイプを保存
		if( ApplicationController.drinkType1 == Const.DrinkType.None )
		{
			ApplicationController.drinkType1	= m_DrinkType;
		}
		else
		{
			ApplicationController.drinkType2	= m_DrinkType;
		}
		PlayerPrefs.SetInt( Const.PlayerPrefsKey.DrinkType1, ApplicationController.drinkType1 );
		PlayerPrefs.SetInt( Const.PlayerPrefsKey.DrinkType2, ApplicationController.drinkType2 );
		PlayerPrefs.Save();

		// そそぐ
		GameObject sosoguObj	= GameObject.FindWithTag( "Cafe" ).transform.Find( m_SosoguObjName ).gameObject;
		sosoguObj.SetActive( true );
		GameObject.FindWithTag( "AudioMixerController" ).SendMessage( "PlaySosoguDrinkSound" );

		// ドリンクバーのグラスと持っているグラスを更新
		GameObject.FindWithTag( "Cafe" ).SendMessage( "SetDrink" );
		GameObject.FindWithTag( "ItemDrink" ).SendMessage( "SetDrink" );

		yield return new WaitForSeconds( 1.0f );

		sosoguObj.SetActive( false );
		GameObject.FindWithTag( "Cafe" ).SendMessage( "UnDispDrink" );

		// ロック終了
		GameObject.FindWithTag( "UIController" ).SendMessage( "DispMenuButton" );
		ApplicationController.onMoveLock	= false;

		// ドリンクバーへ戻る
		GameObject.FindWithTag( "PanelWall" ).SendMessage( "OnScreenButton", 611 );
	}
}
