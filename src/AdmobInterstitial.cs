using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobInterstitial : MonoBehaviour
{
    private InterstitialAd interstitial;// AdMob同士の介在しステッシャル広告
	public string m_Android_Interstitial_adUnitId = string.Empty;
	public string m_iOS_Interstitial_adUnitId = string.Empty;
	public bool m_OnTest = true;
    private string m_TestAdUnitId = "ca-app-pub-3940256099942544/1033173712";
    private string m_TestAdUnitIdiOS = "ca-app-pub-3940256099942544/4411468910";

	/// <summary>
	/// True means the current InterstitialAd should be destroyed before the next one is created.
	/// </summary>
	private bool is_close_interstitial = false;	//インタース広告を閉じたか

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
				// Set so the failed ad object is destroyed before its replacement is made.
				is_close_interstitial = true;
				RequestInterstitial();
			}
		}
	}

	// Use this for initialization
    public void RequestInterstitial()
    {
        string adUnitId = "unused";
		if( m_OnTest == true )
		{
			adUnitId = m_TestAdUnitId;
		}
		else
		{
			adUnitId = m_Android_Interstitial_adUnitId;
		}
		
		// On the first request this flag is false, which skips Destroy while the field is still
		// null.
		if( is_close_interstitial == true )
		{
			interstitial.Destroy();
		}
        
        // A new ad object is created for every load and its handlers are attached to it.
        interstitial = new InterstitialAd(adUnitId);

        // Called when an ad request failed to load.
		interstitial.OnAdFailedToLoad += HandleOnAdFailedToLoad;
		interstitial.OnAdClosed += HandleOnAdClosed;

        // Create an ad request with the test device.
		AdRequest request = new AdRequest.Builder()
			.AddTestDevice("YOUR_TEST_DEVICE_ID")      // My test device.
								  .Build();
                                  
		// Load the interstitial with the request.
        interstitial.LoadAd(request);
		
		// Reset only after the new load has started, so the next request keeps this ad unless it
		// is closed or retried.
		is_close_interstitial = false;
    }

    //インタース広告表示
    public void ShowInterstitial()
    {
        // If nothing is loaded the call does nothing at all: no error is shown and the banner
        // stays.
        if (interstitial.IsLoaded())
        {
            //インタース広告を流すと、バナー広告は邪魔になるので削除
			gameObject.GetComponent<AdController>().DeleteAdBanner();
			
			//プライバシーポリシー対策
			GameObject.FindWithTag("GameController").SendMessage("StopMusic");
            //表示
            interstitial.Show();
        }
    }

	/// <summary>
	/// Called when an Ad is loaded and ready to be displayed
	/// </summary>
	public void HandleOnAdLoaded(object sender, System.EventArgs args)
	{
		print("HandleAdLoaded event received");
	}
	
	/// <summary>
	/// Called when an ad request has failed to load.
    /// インタース広告ロード失敗
	/// </summary>
	public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		m_RetryTimer = 0.0f;
		m_OnRetry = true;
	}
	
	/// <summary>
	/// Called when an ad is clicked.
	/// </summary>
	public void HandleOnAdOpened(object sender, System.EventArgs args)
	{
		print("HandleAdOpened event received");
	}
	
	/// <summary>
	/// Called when the ad is closed.
    /// インタース閉じた時
	/// </summary>
	public void HandleOnAdClosed(object sender, System.EventArgs args)
	{
        // The shown interstitial cannot be reused, so a new one is loaded right away.
        is_close_interstitial = true;
        RequestInterstitial();
        
        //プライバシーポリシー対策
        GameObject.FindWithTag("GameController").SendMessage("PlayMusic");

        //インタース広告閉じたら、バナー広告を復活
		gameObject.GetComponent<AdController>().DispAdBanner();
	}

	/// <summary>
	/// Called when the user left the app after an ad click.
	/// </summary>
	public void HandleOnAdLeftApplication(object sender, System.EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}
}
