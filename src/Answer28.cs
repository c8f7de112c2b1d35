/*
 * Builds up a drink hint over four answer pages, using a Meron cup and liquid and a Cherry
 * topping. BackUpGameObjectState remembers whether the room's drink glass group was active, hides
 * the group and gets the ItemController. Each page then passes a hint item and a drink description
 * to DispHintDrink. RestoreGameObject sets the group back to its saved active state.
 */
using UnityEngine;

public class Answer28 : AnswerBase 
{
	private GameObject m_GrpDrinkGlassObj = null;	//ドリンクグラスグループ
	private bool m_GrpDrinkGlassActiveSelfBK;		//ドリンクグラスグループ表示状態
	
	/// <summary>
	/// These are overwritten on each page, so only the latest values are kept.
	/// </summary>
	private DispHintItemInfo info;
	private DrinkInfo drinkInfo;
	private ItemController ic;

	override protected void BackUpGameObjectState()
	{
		m_GrpDrinkGlassObj = GameObject.FindWithTag( "RoomController" ).transform.Find( "GRP_cafe/Grp_drink_glass" ).gameObject;
		
		m_GrpDrinkGlassActiveSelfBK = m_GrpDrinkGlassObj.activeSelf;
		m_GrpDrinkGlassObj.SetActive( false );
		// ic is called directly rather than through SendMessage, so it must be found here before
		// SetObjectState runs.
		ic = GameObject.FindWithTag("ItemController").GetComponent<ItemController>();
	}

	override protected void SetObjectState()
	{
		int pageNo = m_PageNo + 1;

		switch( pageNo )
		{
			// Page 1 shows the cup alone and page 2 adds the Meron liquid, both at x 0.0474.
			case 1:
				info = new DispHintItemInfo
				(
					Const.Item.DRINK_HINT,
					new Vector3( 0.0474f, -0.0538f, 0.0f ),
					new Vector3( 0.0f, 0.0f, 0.0f ),
					new Vector3( 0.7f, 0.7f, 0.7f )
				);
				drinkInfo = new DrinkInfo
				(
					Const.DrinkType.Meron,	//カップ
					Const.DrinkType.None,	//リキッド
					Const.ToppingType.None		//トッピング
				);
				ic.DispHintDrink( info, drinkInfo );
				break;
			case 2:
				info = new DispHintItemInfo
				(
					Const.Item.DRINK_HINT,
					new Vector3( 0.0474f, -0.0538f, 0.0f ),
					new Vector3( 0.0f, 0.0f, 0.0f ),
					new Vector3( 0.7f, 0.7f, 0.7f )
				);
				drinkInfo = new DrinkInfo
				(
					Const.DrinkType.Meron,	//カップ
					Const.DrinkType.Meron,	//リキッド
					Const.ToppingType.None		//トッピング
				);
				ic.DispHintDrink( info, drinkInfo );
				break;
			// Page 3 adds the Cherry topping and moves the hint to x -0.0421; page 4 keeps that
			// drink and moves it to x -0.0287.
			case 3:
				info = new DispHintItemInfo
				(
					Const.Item.DRINK_HINT,
					new Vector3( -0.0421f, -0.0538f, 0.0f ),
					new Vector3( 0.0f, 0.0f, 0.0f ),
					new Vector3( 0.7f, 0.7f, 0.7f )
				);
				drinkInfo = new DrinkInfo
				(
					Const.DrinkType.Meron,	//カップ
					Const.DrinkType.Meron,	//リキッド
					Const.ToppingType.Cherry		//トッピング
				);
				ic.DispHintDrink( info, drinkInfo );
				break;
			case 4:
				info = new DispHintItemInfo
				(
					Const.Item.DRINK_HINT,
					new Vector3( -0.0287f, -0.0538f, 0.0f ),
					new Vector3( 0.0f, 0.0f, 0.0f ),
					new Vector3( 0.7f, 0.7f, 0.7f )
				);
				drinkInfo = new DrinkInfo
				(
					Const.DrinkType.Meron,	//カップ
					Const.DrinkType.Meron,	//リキッド
					Const.ToppingType.Cherry		//トッピング
				);
				ic.DispHintDrink( info, drinkInfo );
				break;
			// Pages past 4 make no call.
			default:
				break;
		}
	}

	override protected void RestoreGameObject()
	{
		m_GrpDrinkGlassObj.SetActive( m_GrpDrinkGlassActiveSelfBK );
	}
}
