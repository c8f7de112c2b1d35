/*
 * Starts the two ad SDKs and forwards every ad request to the banner, interstitial and rewarded
 * components, which it finds with GetComponent on its own GameObject, so they must all sit on that
 * object. AppLovin is initialized in Awake, before Start initializes Mobile Ads.
 */
using UnityEngine;
using GoogleMobileAds.Api.Mediation.AppLovin;

public class AdController : MonoBehaviour
{
    // Use this for initialization
    void Awake()
    {
        Debug.Log("*** init AppLovin ***");
        AppLovin.Initialize();
    }

    // Use this for initialization
    void Start()
    {
        string appId = "YOUR_ADMOB_APP_ID";
        GoogleMobileAds.Api.MobileAds.Initialize(appId);
    }

    // Update is called once per frame
    void Update()
    {
    }

    //広告初期化
    void InitAdProc()
    {
        // The three AdMob components set a 60-second retry after a failed load; the Adgene banner
        // has no retry.
        gameObject.GetComponent<AdmobBanner>().RequestBanner();
        gameObject.GetComponent<AdmobInterstitial>().RequestInterstitial();
        gameObject.GetComponent<AdmobRewardedVideo>().RequestRewardedVideo();
        gameObject.GetComponent<AdgeneBanner>().RequestBanner();
    }

    ////リワードビデオ再生
    public void ShowMovieAds( )
    {
        gameObject.GetComponent<AdmobRewardedVideo>().ShowRewardedVideo( Const.RewardedVideoType.HINT );
    }
    
    ////リワードビデオ再生
    public void ShowMovieAdsForAnswer( )
    {
        gameObject.GetComponent<AdmobRewardedVideo>().ShowRewardedVideo( Const.RewardedVideoType.ANSWER );
    }

    ////インタース広告表示
    public void ShowMovieInterstitialAds()
    {
        gameObject.GetComponent<AdmobInterstitial>().ShowInterstitial();
    }

    ////バナー広告削除
    public void DeleteAdBanner()
    {
        // The AdMob view is destroyed while the Adgene banner is only hidden, so DispAdBanner must
        // request a new AdMob view but can simply show the Adgene one.
        gameObject.GetComponent<AdmobBanner>().DestroyAdmobBanner();
        gameObject.GetComponent<AdgeneBanner>().HideADGBanner();
    }

    ////バナー広告表示
    public void DispAdBanner()
    {
        gameObject.GetComponent<AdmobBanner>().RequestBanner();
        gameObject.GetComponent<AdgeneBanner>().ShowADGBanner();
    }
}
