using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobBanner : MonoBehaviour
{
	private BannerView bannerView;// 50 pixels high smart banner.

	public string m_Android_Banner_adUnitId = string.Empty;
	public string m_iOS_Banner_adUnitId = string.Empty;
	public bool m_OnTest = true;
	private string m_TestAdUnitId = "ca-app-pub-3940256099942544/6300978111";
	private string m_TestAdUnitIdiOS = "ca-app-pub-3940256099942544/2934735716";

	/// <summary>
	/// Retry state: after a failed load, Update counts real frame time and requests again once more
	/// than 60 seconds have passed.
	/// </summary>
	private bool m_OnRetry = false;
	private float m_RetryTimer = 0.0f;
	
	void Update()
	{
		if(m_OnRetry == true)
		{
			m_RetryTimer += Time.deltaTime;
			// Strictly greater than 60, so a retry fires on the first frame after a full minute
			// has elapsed.
			if(m_RetryTimer > 60.0f)
			{
				// Cleared before the request, so a second failure restarts the timer at zero
				// instead of firing every frame.
				m_OnRetry = false;
				RequestBanner();
			}
		}
	}

	/// <summary>
	/// Builds a new BannerView on every call, including retries and each time the banner is shown
	/// again, and destroys the view it replaces.
	/// </summary>
	public void RequestBanner()
	{
		DestroyAdmobBanner();
		
		string adUnitId = "unused";
		// Outside test mode the Android unit ID is always used, whatever the platform.
		if( m_OnTest == true )
		{
			adUnitId = m_TestAdUnitId;
		}
		else
		{
			adUnitId = m_Android_Banner_adUnitId;
		}
		
		// Create a smart banner at the bottom of the screen.
		bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
		
		// Called when an ad request failed to load.
		bannerView.OnAdFailedToLoad += HandleBannerOnAdFailedToLoad;
			
		// Create an ad request with the test device.
		AdRequest request = new AdRequest.Builder()
			.AddTestDevice("YOUR_TEST_DEVICE_ID")      // My test device.
								  .Build();
                                  
		// Load the banner with the request.
        bannerView.LoadAd(request);
	}

	//バナー削除
    public void DestroyAdmobBanner()
    {
		// Null when no banner is up.
		if (bannerView != null) 
    	{
        	bannerView.Destroy();
        	bannerView = null;
    	}
	}

	/// <summary>
	/// Called when an Ad is loaded and ready to be displayed
	/// </summary>
	public void HandleBannerOnAdLoaded(object sender, System.EventArgs args)
	{
		print("HandleAdLoaded event received");
	}
	
	/// <summary>
	/// Called when an ad request has failed to load.
	/// </summary>
	public void HandleBannerOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
        // Only OnAdFailedToLoad is subscribed, so the loaded, opened, closed and left-application
        // handlers below never run.
        m_RetryTimer = 0.0f;
        m_OnRetry = true;
	}
	
	/// <summary>
	/// Called when an ad is clicked.
	/// </summary>
	public void HandleBannerOnAdOpened(object sender, System.EventArgs args)
	{
		print("HandleAdOpened event received");
	}
	
	/// <summary>
	/// Called when the user returned from the app after an ad click.
	/// </summary>
	public void HandleBannerOnAdClosed(object sender, System.EventArgs args)
	{
		print("HandleAdClosed event received");
	}

	/// <summary>
	/// Called when the user left the app after an ad click.
	/// </summary>
	public void HandleBannerOnAdLeftApplication(object sender, System.EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}
}
