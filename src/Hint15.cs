/*
 * Only page 1 (m_PageNo 0) acts: it asks the ItemController to show the SOGANKYO item at a fixed
 * position, unrotated, at 0.7 scale. Later pages do nothing, and BackUp and Restore touch no scene
 * objects.
 */
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

public class Hint15 : HintBase
{

    /// <summary>
    ///ゲームオブジェクトの初期状態を保存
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
            case 1: // 1 / 2（触るアイテム）
				DispHintItemInfo dispHintItemInfo = new DispHintItemInfo(Const.Item.SOGANKYO, new Vector3(0.02800f, -0.0501f, 0f), new Vector3(0, 0, 0), new Vector3(0.7f, 0.7f, 0.7f));
                GameObject.FindWithTag("ItemController").SendMessage("DispHintItem", dispHintItemInfo);
                break;
        }


    }


    // ゲーム進行用に変更したゲームオブジェクトを戻す
    override protected void RestoreGameObject()
    {
	}

}
