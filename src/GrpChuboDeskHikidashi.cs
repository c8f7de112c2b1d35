using UnityEngine;
using DG.Tweening;

public class GrpChuboDeskHikidashi : MonoBehaviour {

	private Vector3 m_OpenPos;
	private Vector3 m_PosBK;
	private bool m_OnOpen;


	// 初めのインスタンス化時の処理
	void Start () 
	{
		m_OpenPos = gameObject.transform.localPosition;
		m_OpenPos.z = -8.3f;
		m_PosBK = gameObject.transform.localPosition;

		InitProc();
	}


	// インスタンス化（Awake直後）の際に初期化するメソッド
	void InitProc()
	{
		m_OnOpen = false;
	}


	// シーン生成直後のタイミングで初期化するメソッド
	void SetInitProc()
	{
		gameObject.transform.localPosition = m_PosBK;
		InitProc();
	}


	void OpenHikidashi()
	{	
		if( m_OnOpen )
			return;
		m_OnOpen = true;

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHikidashiSound");
		Sequence seq = DOTween.Sequence();
		seq.Append(gameObject.transform.DOLocalMove( m_OpenPos, 0.75f ));
	}

	void CloseHikidashi()
	{
		if( !m_OnOpen )
			return;
		m_OnOpen = false;

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHikidashiSound");
		Sequence seq = DOTween.Sequence();
		seq.Append(gameObject.transform.DOLocalMove( m_PosBK, 0.75f ));
	}
}
