/*
 * Handles a button tap. A flag blocks repeat taps, a tap sound plays through the tagged audio
 * object, and the child Image's scale is punched with DOTween. When the tween ends, the flag is
 * cleared and an external store page opens.
 */
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

public class BrarodexButton : MonoBehaviour
{
    private bool m_OnButton;

    public void OnBrarodexButton()
    {
        if (m_OnButton)
            return;

        m_OnButton = true;

        // タップ音を鳴らす
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayTapSound");

        // ボタンアニメーション
        GameObject buttonImageObj = gameObject.transform.Find("Image").gameObject;
        buttonImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0f).OnComplete(() =>
        {
            m_OnButton = false;

            // Google Playの開発者ページ
            Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
        });

    }
}
