/*
 * Gives each subclass type one static, lazily found instance. The first read of Instance searches
 * the scene, caches the result and runs its one-time Init; if nothing is found, it logs and the
 * search repeats on the next read. Awake reads Instance and logs an error when the waking object
 * is not the cached one, but leaves that object in place.
 */
using UnityEngine;

/// <summary>
/// シングルトンのMonoBehaviourの基底クラス
/// </summary>
public class SingletonMonoBehaviour<T> : MonoBehaviourWithInit where T : MonoBehaviourWithInit
{
	static T _instance;
	
	/// <summary>
	/// 本オブジェクトが追加されているオブジェクトかシーンに１個だけ存在するオブジェクト
	/// </summary>
	public static T Instance{
		get
		{
        	if (_instance == null) {
            	_instance = (T) FindObjectOfType(typeof(T));
				//見つからなかった
				if ( _instance== null )
            	{

                	Debug.LogError( typeof(T) + " is nothing" );
            	}
            	else
            	{
					//見つかったら初期化を実行する
					_instance.InitIfNeeded();
            	}

			}
			
			return _instance;
		}
	}

	/// <summary>
	/// 継承先でAwakeメソッドを使う場合
	/// </summary>
	protected sealed override void Awake()
	{
		//重複チェック
		if( this == Instance )
		{
			//重複してなかったら終了
			return;
		}
		
		//重複しているので警告
		Debug.LogError( typeof(T) + " is duplicated" );
	}
}
