/*
 * Drives the clear screen's two buttons and a delayed review prompt. On enable, the shared
 * m_OnButton flag is reset and a coroutine waits four seconds, then requests an in-app review only
 * if no button has been tapped. Each button sets the flag to block further taps, plays a sound and
 * punches its image's scale, then acts when that tween completes. The title button shows the
 * title, after an interstitial ad and a half-second wait outside debug builds. The review button
 * opens a store page and clears the flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

public class ClearButtonObj : MonoBehaviour
{

	public GameObject m_TitleImageObj;
	public GameObject m_ReviewImageObj;

    private bool m_OnButton;

    void OnEnable()
    {
        m_OnButton = false;

        // 評価画面の追従をしてから、X秒後に表示
        StartCoroutine("CoDispReview");
    }
    IEnumerator CoDispReview()
    {
        yield return new WaitForSeconds(4f);

        // A tap on the title button within the first four seconds leaves the flag set, which
        // cancels the request. The review button clears the flag again once its tween ends, so a
        // prompt can still follow.
        if (!m_OnButton)
        {
            ReviewManager.Instance.RequestReview();
        }
    }

	public void OnGoTitleButton()
	{
        if (m_OnButton)
            return;

		m_OnButton = true;

		// ダイアログUISEを鳴らす
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

		// ボタンアニメーション開始
		m_TitleImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0f).OnComplete(() => {

            // Debug builds skip the ad and show the title at once.
            if (Debug.isDebugBuild)
            {
                GameObject.FindWithTag("UIController").SendMessage("DispTitle");
            }
            else
            {
                // ビデオインタースティシャル広告再生
                GameObject.FindWithTag("AdController").GetComponent<AdController>().ShowMovieInterstitialAds();

                // 動画広告の読み込みしてから、Titleウインドウを表示
                StartCoroutine("CoDispTitle");
            }

		});


    }
    IEnumerator CoDispTitle()
    {
        // The half-second wait runs after the ad call and before the title message is sent.
        yield return new WaitForSeconds(0.5f);

        // Titleウインドウを表示する
        GameObject.FindWithTag("UIController").SendMessage("DispTitle");
    }

    public void OnReviewButton()
	{
        if (m_OnButton)
            return;

        m_OnButton = true;

        // ダイアログUISEを鳴らす
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

		// ボタンアニメーション開始
		m_ReviewImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0f).OnComplete(() => {

            // Google Playのアプリページ
            Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");

            m_OnButton = false;

        });
	}
}
