/*
 * Sets the static ADGUnitySDK settings and then calls initADG to start the Adgene banner; after
 * that, HideADGBanner and ShowADGBanner only toggle it.
 */
using UnityEngine;

public class AdgeneBanner : MonoBehaviour
{
	
	public bool m_OnTest = false;
	public string m_iOS_ID = string.Empty;
	public string m_iOS_TabletID = string.Empty;
	public string m_Android_ID = string.Empty;

	public void RequestBanner()
	{
		// With m_OnTest set, a fixed location ID is used in place of m_Android_ID.
		if( m_OnTest == true )
		{
			ADGUnitySDK.AndroidLocationID = "48547";
		}
		else
		{
			ADGUnitySDK.AndroidLocationID = m_Android_ID;
		}
		
		ADGUnitySDK.AdType = "SP";
		
		//ここでアスペクト比をチェックして座標を変更する
		GetAspect get_aspect = new GetAspect();
		// When the aspect check passes, the banner gets a fixed offset of 30, 50 with easy
		// positioning off; otherwise it gets 0, 0 with easy positioning on.
		if( get_aspect.CheckAspect919() )
		{
			ADGUnitySDK.X = 30.0f;
			ADGUnitySDK.Y = 50.0f;
			ADGUnitySDK.IsIOSEasyPosition = false;
		}
		else
		{
			ADGUnitySDK.X = 0.0f;
			ADGUnitySDK.Y = 0.0f;
			ADGUnitySDK.IsIOSEasyPosition = true;
		}
		
		ADGUnitySDK.Horizontal = "CENTER";
		ADGUnitySDK.Vertical = "TOP";
		ADGUnitySDK.MessageObjName = string.Empty;
		ADGUnitySDK.IsEnableTest = false;
		
		ADGUnitySDK.initADG();
	}

    //アドジェネバナー削除
    public void HideADGBanner()
    {
		ADGUnitySDK.hideADG();
	}
	
	//アドジェネバナー表示
    public void ShowADGBanner()
    {
		ADGUnitySDK.showADG();
	}
}
