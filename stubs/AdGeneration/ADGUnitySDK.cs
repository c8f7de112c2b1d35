// Stand-in for the AdGeneration Unity SDK (ADGUnitySDK): plain own code, not the SDK's. No ad
// network is reached; the banner prints shown and hidden.
public static class ADGUnitySDK
{
	public static string AndroidLocationID;
	public static string AdType;
	public static float X;
	public static float Y;
	public static bool IsIOSEasyPosition;
	public static string Horizontal;
	public static string Vertical;
	public static string MessageObjName;
	public static bool IsEnableTest;

	public static void initADG()
	{
		UnityEngine.Debug.Log("Ads: AdGeneration banner shown");
	}

	public static void hideADG()
	{
		UnityEngine.Debug.Log("Ads: AdGeneration banner hidden");
	}

	public static void showADG()
	{
		UnityEngine.Debug.Log("Ads: AdGeneration banner shown");
	}
}
