using UnityEngine;

/// <summary>
/// 初期化ができるMonoBehaviour
/// </summary>
public class MonoBehaviourWithInit : MonoBehaviour
{
    private bool _isInitialized = false;

    /// <summary>
    /// 初期化を行う
    /// 初期化が行われていなければ行い、行われていれば何もしない
    /// </summary>
    public void InitIfNeeded()
    {
        //既に初期化していたら終了
        if (_isInitialized)
        {
            return;
        }

        //初期化
        Init();

        // The flag is set only after Init returns, so if Init throws, the next call runs it again.
        _isInitialized = true;
    }

    //継承して独自の初期化を実装して下さい
    /// <summary>
    /// 初期化
    /// </summary>
    protected virtual void Init()
    {

    }

    /// <summary>
    /// 継承先でAwakeメソッドを使う場合
    /// </summary>
    protected virtual void Awake()
    {

    }

}
