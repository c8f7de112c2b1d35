/*
 * Hint pages for the two set_item_hanaparts objects in the GRP_chubo_door group. BackUp finds
 * both, records whether each was active and hides both, so the hint starts with neither shown.
 * Page 3 keeps part 1 hidden and shows the HANA_PARTS1 item. Page 4 shows part 1 and the
 * HANA_PARTS2 item. Pages 1, 2 and any others leave the scene as it is, and Restore puts back the
 * recorded active flags.
 */
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

public class Hint17 : HintBase
{
	private GameObject			m_SetHanaParts1Obj;
	private GameObject			m_SetHanaParts2Obj;

	private bool				m_HanaParts1ActiveBK;
	private bool				m_HanaParts2ActiveBK;

    /// <summary>
    ///ゲームオブジェクトの初期状態を保存
    /// </summary>
    override protected void BackUpGameObjectState()
    {
		GameObject tmpRoomCtrlObj	= GameObject.FindWithTag("RoomController").gameObject;

		m_SetHanaParts1Obj				= tmpRoomCtrlObj.transform.Find("GRP_chubo_door/set_item_hanaparts1").gameObject;
		m_SetHanaParts2Obj				= tmpRoomCtrlObj.transform.Find("GRP_chubo_door/set_item_hanaparts2").gameObject;

		m_HanaParts1ActiveBK			= m_SetHanaParts1Obj.activeSelf;
		m_HanaParts2ActiveBK			= m_SetHanaParts2Obj.activeSelf;

		// Hiding happens after the flags are read, so the backup holds the game's state rather
		// than the hint's.
		m_SetHanaParts1Obj.SetActive(false);
		m_SetHanaParts2Obj.SetActive(false);
	}


    /// <summary>
    /// 指定したページ用にオブジェクトの状態を変更
    /// </summary>
    override protected void SetObjectState()
    {
		switch (m_PageNo + 1)
		{
			case 1:	// 1 / 4（ 触るアイテム ）
				break;

			// Part 1 is hidden again here because stepping back from page 4 would otherwise leave
			// it shown.
			case 3:	// 3 / 6（ 設置前のパーツ１　）
				m_SetHanaParts1Obj.SetActive(false);
				DispHintItemInfo dispHintItemInfoParts1 = new DispHintItemInfo(Const.Item.HANA_PARTS1, new Vector3(0.0221f, -0.0538f, 0f), new Vector3(0, 0, 0), new Vector3(0.7f, 0.7f, 0.7f));
				GameObject.FindWithTag("ItemController").SendMessage("DispHintItem", dispHintItemInfoParts1);
				break;

			case 4:	// 4 / 6（ 設置パーツ２前のパーツ１　）
				m_SetHanaParts1Obj.SetActive(true);
				DispHintItemInfo dispHintItemInfoParts2 = new DispHintItemInfo(Const.Item.HANA_PARTS2, new Vector3(0.0221f, -0.0538f, 0f), new Vector3(0, 0, 0), new Vector3(0.7f, 0.7f, 0.7f));
				GameObject.FindWithTag("ItemController").SendMessage("DispHintItem", dispHintItemInfoParts2);
				break;
		}


    }


    // ゲーム進行用に変更したゲームオブジェクトを戻す
    override protected void RestoreGameObject()
    {
		// Written back exactly as recorded, so parts the player had placed reappear and unplaced
		// ones stay hidden.
		m_SetHanaParts1Obj.SetActive(m_HanaParts1ActiveBK);
		m_SetHanaParts2Obj.SetActive(m_HanaParts2ActiveBK);
	}

}
