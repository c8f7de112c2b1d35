/*
 * Hint pages for a drink, built around the Grp_drink_glass object in the GRP_cafe group. BackUp
 * records that object's active flag and hides it. Only page 4 (m_PageNo 3) acts, calling
 * ItemController.DispHintDrink with the DRINK_HINT item at a fixed position and 0.7 scale. Restore
 * sets the object back to the recorded flag.
 */
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

public class Hint27 : HintBase
{
	private GameObject		m_GrpDrinkGlassObj;
	private bool			m_GrpDrinkGlassActiveSelfBK;

    /// <summary>
    ///ゲームオブジェクトの初期状態を保存
    /// </summary>
    override protected void BackUpGameObjectState()
    {
		m_GrpDrinkGlassObj				= GameObject.FindWithTag("RoomController").transform.Find("GRP_cafe/Grp_drink_glass").gameObject;
		m_GrpDrinkGlassActiveSelfBK		= m_GrpDrinkGlassObj.activeSelf;
		// Hidden after its flag is read, so the backup keeps the game's state.
		m_GrpDrinkGlassObj.SetActive(false);
	}


    /// <summary>
    /// 指定したページ用にオブジェクトの状態を変更
    /// </summary>
    override protected void SetObjectState()
    {
		switch (m_PageNo + 1)
		{
			case 4:	// 最後
				DispHintItemInfo dispHintItemInfo = new DispHintItemInfo(Const.Item.DRINK_HINT, new Vector3(0.0474f, -0.0538f, 0f), new Vector3(0, 0, 0), new Vector3(0.7f, 0.7f, 0.7f));
				// Both drink types and the topping are None, so the shown drink carries no type or
				// topping.
				DrinkInfo drinkInfo = new DrinkInfo(Const.DrinkType.None, Const.DrinkType.None, Const.ToppingType.None);
				ItemController itemController		= GameObject.FindWithTag("ItemController").GetComponent<ItemController>();
				itemController.DispHintDrink(dispHintItemInfo, drinkInfo);
				break;
		}


	}


    // ゲーム進行用に変更したゲームオブジェクトを戻す
    override protected void RestoreGameObject()
    {
		m_GrpDrinkGlassObj.SetActive(m_GrpDrinkGlassActiveSelfBK);
	}
}
