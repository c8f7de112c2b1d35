using UnityEngine;
using System.Collections;

/// <summary>
/// Coaster screen (671 to 674): the selected glass goes down on the coaster when it holds the
/// coaster's drink, its two drinks in either order and its topping; another drink shows the
/// coaster's mark and the glass is kept.
/// </summary>
public class ScreenCoaster : ScreenController
{
	protected int	m_CoasterNo;			// コースター番号（1〜4）

	// コースター毎の正解（Answer27〜30）
	int[]	m_AnswerDrinkType1	= { Const.DrinkType.Grapefruit, Const.DrinkType.Meron, Const.DrinkType.Milk, Const.DrinkType.Milk };
	int[]	m_AnswerDrinkType2	= { Const.DrinkType.Grapefruit, Const.DrinkType.Meron, Const.DrinkType.Ichigo, Const.DrinkType.Coffee };
	int[]	m_AnswerTopping		= { Const.ToppingType.Harb, Const.ToppingType.Cherry, Const.ToppingType.Ichigo, Const.ToppingType.None };
	int[]	m_EventNo			= { Const.Event.SHIKAKE27, Const.Event.SHIKAKE28, Const.Event.SHIKAKE29, Const.Event.SHIKAKE30 };

	// ドリンクを置く
	public void OnUseItemButton()
	{
		// ドリンクを選択していない
		if( ApplicationController.itemInfo[Const.Item.DRINK] != Const.ItemInfo.SELECT_ITEM )
		{
			return;
		}

		int idx	= m_CoasterNo - 1;

		if( CheckDrink( idx ) )
		{
			// ドリンクを置く
			GameObject.FindWithTag( "ItemController" ).SendMessage( "PutItem", Const.Item.DRINK );
			ApplicationController.SaveEventInfoProc( m_EventNo[idx] );
			GameObject.FindWithTag( "Cafe" ).SendMessage( "SetCoasterDrink" );
			GameObject.FindWithTag( "Cafe" ).SendMessage( "CheckAllDrinkOnCoaster" );
		}
		else
		{
			StartCoroutine( DispBatsu() );
			GameObject.FindWithTag( "AudioMixerController" ).SendMessage( "PlayLockKeySound" );
		}
	}

	// GrpCafe draws the two drinks alike in either order.
	bool CheckDrink( int _idx )
	{
		bool sameOrder	= ApplicationController.drinkType1 == m_AnswerDrinkType1[_idx] && ApplicationController.drinkType2 == m_AnswerDrinkType2[_idx];
		bool otherOrder	= ApplicationController.drinkType1 == m_AnswerDrinkType2[_idx] && ApplicationController.drinkType2 == m_AnswerDrinkType1[_idx];

		return ( sameOrder || otherOrder ) && ApplicationController.drinkTopping == m_AnswerTopping[_idx];
	}

	// コースターのバツ印を表示
	IEnumerator DispBatsu()
	{
		GameObject batsuObj	= GameObject.FindWithTag( "Cafe" ).transform.Find( "cafe_coaster_batsu" + m_CoasterNo ).gameObject;
		batsuObj.SetActive( true );

		yield return new WaitForSeconds( 1.0f );

		batsuObj.SetActive( false );
	}
}
