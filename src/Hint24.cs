/*
 * Hint pages driven by HintBase through the zero-based m_PageNo. Page 1 changes nothing. Page 2
 * asks the ItemController to show the MILK item at a fixed position, unrotated, at 0.7 scale. No
 * scene object is backed up or restored.
 */
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

public class Hint24 : HintBase
{
    /// <summary>
    /// ゲームオブジェクトの初期状態を保存
    /// </summary>
	override protected void BackUpGameObjectState()
	{

	}


    /// <summary>
    /// 指定したページ用にオブジェクトの状態を変更
    /// </summary>
    override protected void SetObjectState()
    {
		switch (m_PageNo + 1)
		{
			case 1:	// 1 / 2（ 触るアイテム ）
				break;

			case 2:	// 2 / 2（ 修正後 ）
				DispHintItemInfo dispHintItemInfo = new DispHintItemInfo(Const.Item.MILK, new Vector3(0.0249f, -0.0190f, 0f), new Vector3(0, 0, 0), new Vector3(0.7f, 0.7f, 0.7f));
				GameObject.FindWithTag("ItemController").SendMessage("DispHintItem", dispHintItemInfo);
				break;
		}
	}

    // ゲーム進行用に変更したゲームオブジェクトを戻す
    override protected void RestoreGameObject()
    {

	}
}
