/*
 * Hint pages that toggle a room effect through messages to the object tagged RoomController. Page
 * two shows the effect and the TORI_BO item, page one hides the effect, and RestoreGameObject
 * hides it again.
 */
using UnityEngine;

/// <summary>
/// ろうそく
/// </summary>
public class Hint55 : HintBase
{
    protected override void BackUpGameObjectState()
    {
        // 特になし
    }

    protected override void SetObjectState()
    {
        switch (m_PageNo + 1)
        {
            case 1:
                // ろうそくの火を消す
                GameObject.FindWithTag("RoomController").SendMessage("DeleteEffStar");
                break;

            case 2:
                // ろうそくの火を点ける
                GameObject.FindWithTag("RoomController").SendMessage("DispEffStar");

                //鳥カゴの鍵
                DispHintItemInfo toribo = new DispHintItemInfo(Const.Item.TORI_BO,
                    new Vector3(0.0239f, -0.0392f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0.7f, 0.7f, 0.7f));
                GameObject.FindWithTag("ItemController").SendMessage("DispHintItem", toribo);
                break;
        }
    }

    protected override void RestoreGameObject()
    {
        GameObject.FindWithTag("RoomController").SendMessage("DeleteEffStar");
    }
}
