/*
 * Hint pages that toggle a bird through RoomController messages. Pages 1 and 2 change nothing,
 * page 3 hides the bird and page 4 shows it. RestoreGameObject always sends UnDispBird, so the
 * bird is left hidden whatever its state before the hint.
 */
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

public class Hint16 : HintBase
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
			case 1:	// 1 / 4（ 触るアイテム ）
				break;

			case 2:	// 2 / 4（ 交換 ）
				break;

			case 3:	// 3 / 4（ 触った後 ）
				GameObject.FindWithTag("RoomController").SendMessage("UnDispBird");
				break;

			case 4:	// 4 / 4（ まばたき ）
				GameObject.FindWithTag("RoomController").SendMessage("DispBird");
				break;
		}


    }


    // ゲーム進行用に変更したゲームオブジェクトを戻す
    override protected void RestoreGameObject()
    {
		GameObject.FindWithTag("RoomController").SendMessage("UnDispBird");
	}

}
