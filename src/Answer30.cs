/*
 * Shows a drink hint on each of up to three answer pages, and hides the cafe drink glass group
 * while the answer is open. The glass group's earlier active state is put back on close.
 * BackUpGameObjectState runs once before the first page, so the cached glass group and
 * ItemController are ready for every SetObjectState call.
 */
using UnityEngine;

public class Answer30 : AnswerBase {

	private GameObject m_GrpDrinkGlassObj;
	private bool m_GrpDrinkGlassActiveSelfBK;
	DispHintItemInfo info;
	DrinkInfo drinkInfo;

	ItemController ic;

	protected override void BackUpGameObjectState() {

		GameObject RoomContoller = GameObject.FindWithTag("RoomController");
		m_GrpDrinkGlassObj = RoomContoller.transform.Find("GRP_cafe/Grp_drink_glass").gameObject;
		m_GrpDrinkGlassActiveSelfBK = m_GrpDrinkGlassObj.activeSelf;
		// The glass group is hidden once here rather than per page, so it stays hidden on every
		// page until RestoreGameObject runs.
		m_GrpDrinkGlassObj.SetActive(false);
		ic = GameObject.FindWithTag("ItemController").GetComponent<ItemController>();
	}

	protected override void SetObjectState() {

		// m_PageNo is zero-based, so index 0 shows milk alone and indices 1 and 2 add coffee. Page
		// 3 shows the same drink as page 2, moved from x 0.0474 to -0.0421.
		switch(m_PageNo + 1) {
			case 1:
				info = new DispHintItemInfo(Const.Item.DRINK_HINT,
									new Vector3(0.0474f, -0.0538f, 0f),
									new Vector3(0f, 0f, 0f),
									new Vector3(0.7f, 0.7f, 0.7f));
				drinkInfo = new DrinkInfo(Const.DrinkType.Milk,
									 Const.DrinkType.None,
									 Const.ToppingType.None);
				ic.DispHintDrink(info, drinkInfo);
				break;
			case 2:
				info = new DispHintItemInfo(Const.Item.DRINK_HINT,
									new Vector3(0.0474f, -0.0538f, 0f),
									new Vector3(0f, 0f, 0f),
									new Vector3(0.7f, 0.7f, 0.7f));
				drinkInfo = new DrinkInfo(Const.DrinkType.Milk,
									 Const.DrinkType.Coffee,
									 Const.ToppingType.None);
				ic.DispHintDrink(info, drinkInfo);
				break;
			case 3:
				info = new DispHintItemInfo(Const.Item.DRINK_HINT,
									new Vector3(-0.0421f, -0.0538f, 0f),
									new Vector3(0f, 0f, 0f),
									new Vector3(0.7f, 0.7f, 0.7f));
				drinkInfo = new DrinkInfo(Const.DrinkType.Milk,
									 Const.DrinkType.Coffee,
									 Const.ToppingType.None);
				ic.DispHintDrink(info, drinkInfo);
				break;
		}
	}

	protected override void RestoreGameObject() {
		m_GrpDrinkGlassObj.SetActive(m_GrpDrinkGlassActiveSelfBK);
	}
}
