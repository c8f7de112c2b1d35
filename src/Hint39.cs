/*
 * Hint pages that change no scene object. The first page shows nothing extra. The second asks the
 * object tagged ItemController to display the MENBO item at a fixed offset, with zero rotation and
 * scale 0.7.
 */
using UnityEngine;

/// <summary>
/// がらくた真ん中机のカギ
/// </summary>
public class Hint39 : HintBase
{
    protected override void BackUpGameObjectState()
    {
        // カギのあるオブジェクトが、無いので、何もしない
    }

    protected override void SetObjectState()
    {
        // m_PageNo is zero-based, so case 1 is the first page.
        switch (m_PageNo + 1)
        {
            case 1:
                // 何もしない
                break;

            case 2:
                DispHintItemInfo menboKey = new DispHintItemInfo(Const.Item.MENBO,
                    new Vector3(-0.0257f, 0.0055f, 0f), new Vector3(0f, 0f, 0f), new Vector3(0.7f, 0.7f, 0.7f));
                GameObject.FindWithTag("ItemController").SendMessage("DispHintItem", menboKey);
                break;
        }
    }

    protected override void RestoreGameObject()
    {
        // 何もしない
    }
}
