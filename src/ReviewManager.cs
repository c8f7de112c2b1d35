using UnityEngine;

/// <summary>
/// レビューの表示をする
/// </summary>
public class ReviewManager : SingletonMonoBehaviour<ReviewManager>
{

    /// <summary>
    /// アプリ内でのレビューダイアログが表示できるか
    /// </summary>
    public bool CanReviewInApp { get { return _canReviewInApp; } }
    /// <summary>
    /// Stays false because nothing here sets it, so CanReviewInApp always returns false.
    /// </summary>
    private bool _canReviewInApp = false;

    [SerializeField]
    [Header("-----各OSのID-----")]
    private int _iosID = 0;
    [SerializeField]
    private string _androidID = "YOUR_ANDROID_PACKAGE_ID";

    /// <summary>
    /// 初期化
    /// </summary>
    protected override void Init()
    {
        base.Init();
    }
	
	/// <summary>
	/// AppStoreのレビューダイアログを表示する
	/// In-app review is never available here, so the game's store page opens instead.
	/// </summary>
	public void RequestReview () {
		// Google Playのアプリページ
		Application.OpenURL("https://play.google.com/store/apps/details?id=" + _androidID);
    }
}
