using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobRewardedVideo : MonoBehaviour
{
    /// <summary>
    /// Refers to the SDK's shared RewardBasedVideoAd instance, not an ad this component owns.
    /// </summary>
    private RewardBasedVideoAd rewardBasedVideo;// 動画リワード広告

    private AdRequest request;                  // 動画リワード広告リクエストを初期化

    /// <summary>
    /// Kept in a field so the reload after closing can reuse the same unit ID and request.
    /// </summary>
    private string adUnitId = "unused";         // ロードごとに作り直さなくても良いように

    /// <summary>
    /// Set when a video is shown and read when the reward arrives, to choose between the hint and
    /// the answer.
    /// </summary>
    private int m_PlayVideoType = 0;            // 再生する動画のタイプ

	public string m_Android_RewardedVideo_adUnitId = string.Empty;
	public string m_iOS_RewardedVideo_adUnitId = string.Empty;
	public bool m_OnTest = true;
	private string m_TestAdUnitId = "ca-app-pub-3940256099942544/5224354917";
	private string m_TestAdUnitIdiOS = "ca-app-pub-3940256099942544/1712485313";

	private bool m_OnRetry = false;
	private float m_RetryTimer = 0.0f;
	// Update is called once per frame
	void Update()
	{
		if(m_OnRetry == true)
		{
			m_RetryTimer += Time.deltaTime;
			if(m_RetryTimer > 60.0f)
			{
				m_OnRetry = false;
				rewardBasedVideo.LoadAd( request, adUnitId );
			}
		}
	}

    //初期化
    public void RequestRewardedVideo()
    {
        // Handlers are added on every call to the shared instance, so only the start calls this;
        // the retry loads again with the same request.
        rewardBasedVideo = RewardBasedVideoAd.Instance;         //動画リワード広告インスタンス化

        // Called when an ad request has successfully loaded.
        rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
        // Called when an ad request failed to load.
        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        //(private) Called when the ad is the top-most view.
        rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
        // Called when the user should be rewarded for watching a video.
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        // Called when the ad is closed.
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;

        if( m_OnTest == true )
        {
			adUnitId = m_TestAdUnitId;
		}
		else
		{
			adUnitId = m_Android_RewardedVideo_adUnitId;
		}
		request = new AdRequest.Builder()
			.AddTestDevice("YOUR_TEST_DEVICE_ID")      // My test device.
								  .Build();
                                  
        //動画リワード広告をロードする
        rewardBasedVideo.LoadAd( request, adUnitId );
    }
    
    //リワードビデオ再生
    public void ShowRewardedVideo( int _videoType )
    {
		// Stored even when no ad is loaded, so the last requested type is the one that is
		// rewarded.
		m_PlayVideoType = _videoType;	//再生するビデオの種類
		
        if(rewardBasedVideo.IsLoaded())
        {
            //リワード広告表示するなら、バナー広告を削除
			gameObject.GetComponent<AdController>().DeleteAdBanner();

            //表示
            rewardBasedVideo.Show();
        } else {
            //広告ロードされていない時はエラー表示
			GameObject.FindWithTag("UIController").SendMessage( "DispErrorAdsBoard" );
        }
    }
    
	// Called when an ad request has successfully loaded.
	public void HandleRewardBasedVideoLoaded(object sender, System.EventArgs args)
	{
		UnityEngine.Debug.Log("*** Loaded ***");
	}

	// Called when an ad request failed to load.
	public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		// A failed load starts the same one-minute retry timer used by the other ad types.
		UnityEngine.Debug.Log("*** FailedToLoad ***");
		UnityEngine.Debug.Log("HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);
		m_RetryTimer = 0.0f;
		m_OnRetry = true;
	}

	// Called when an ad is shown.
	public void HandleRewardBasedVideoOpened(object sender, System.EventArgs args)
	{
		print("HandleRewardBasedVideoOpened event received");
	}

	//(private) Called when the ad is the top-most view.
	public void HandleRewardBasedVideoStarted(object sender, System.EventArgs args)
	{
		//動画再生開始
		
		//プライバシーポリシー対策
		GameObject.FindWithTag("GameController").SendMessage("StopMusic");
	}

	// Called when the ad is closed.
	public void HandleRewardBasedVideoClosed(object sender, System.EventArgs args)
	{
		//動画終了
		
		//プライバシーポリシー対策
		GameObject.FindWithTag("GameController").SendMessage("PlayMusic");
        
        //リワード広告閉じたら、バナー広告を復活
		gameObject.GetComponent<AdController>().DispAdBanner();

        //リロード
        if( false == rewardBasedVideo.IsLoaded() )
        {
            rewardBasedVideo.LoadAd(request, adUnitId);
        }
	}


	// Called when the user should be rewarded for watching a video.
	// リワードビデオ再生終了した時
	public void HandleRewardBasedVideoRewarded(object sender, Reward args)
	{
		//報酬再生！
		if( m_PlayVideoType == Const.RewardedVideoType.HINT )        //ヒント
		{
			GameObject.FindWithTag("UIController").SendMessage( "DispHintBoard" );
		}
		else if( m_PlayVideoType == Const.RewardedVideoType.ANSWER )    //答え表示
		{
			GameObject.FindWithTag("UIController").SendMessage( "DispAnswerBoard" );
		}
	}

	public void HandleRewardBasedVideoLeftApplication(object sender, System.EventArgs args)
	{
		print("HandleRewardBasedVideoLeftApplication event received");
	}
}
