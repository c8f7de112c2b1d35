using UnityEngine;
using System.Collections;
using DG.Tweening;

public class GrpCafeTable : MonoBehaviour {

	private GameObject m_CafeTableItaObj;
	private Quaternion m_CafeTableItaRotateBK;
	private GameObject m_ChestFutaObj;
	private GameObject m_ChestFutaGridObj;
	private Vector3 m_ChestFutaPosBK;
	private Quaternion m_ChestFutaRotateBK;
	private bool m_OnChestFutaOpen;
	private float m_Timer;

	private GameObject m_AnimOpenKey2Obj;
	private Vector3 m_AnimOpenKey2PosBK;
	private Quaternion m_AnimOpenKey2RotateBK;


	void Awake () 
	{
		m_CafeTableItaObj 		= gameObject.transform.Find("GRP_cafe_table_ita").gameObject;
		m_CafeTableItaRotateBK 	= m_CafeTableItaObj.transform.localRotation;
		m_ChestFutaObj 			= gameObject.transform.Find("GRP_cafe_table_ita/chest_futa").gameObject;
		m_ChestFutaGridObj 		= gameObject.transform.Find("GRP_cafe_table_ita/chest_GRID").gameObject;
		m_ChestFutaPosBK 		= m_ChestFutaObj.transform.localPosition;
		m_ChestFutaRotateBK 	= m_ChestFutaObj.transform.localRotation;

		m_AnimOpenKey2Obj 			= gameObject.transform.Find("GRP_cafe_table_ita/anim_open_key2").gameObject;
		m_AnimOpenKey2PosBK 		= m_AnimOpenKey2Obj.transform.localPosition;
		m_AnimOpenKey2RotateBK 		= m_AnimOpenKey2Obj.transform.localRotation;

		InitProc();
	}


	// インスタンス化（Awake直後）の際に初期化するメソッド
	void InitProc()
	{
		m_OnChestFutaOpen = false;
	}


	// シーン生成直後のタイミングで初期化するメソッド
	void SetInitProc()
	{
		InitProc();

		// 重ね31通過で表面を裏へ
		if( ApplicationController.eventInfo[Const.Event.SHIKAKE31] == Const.EventInfo.OFF ) 
		{
			m_CafeTableItaObj.transform.localRotation = m_CafeTableItaRotateBK;
		}else{
			m_CafeTableItaObj.transform.localRotation = Quaternion.Euler( new Vector3(0, 0, 180) );
		}

		// 重ね32通過で宝箱を開く
		if( ApplicationController.eventInfo[Const.Event.SHIKAKE32] == Const.EventInfo.OFF ) 
		{
			m_ChestFutaObj.transform.localPosition = m_ChestFutaPosBK;
			m_ChestFutaObj.transform.localRotation = m_ChestFutaRotateBK;
		}else{
			m_ChestFutaObj.transform.localPosition = new Vector3(-0.019f, -0.351f, -0.235f);
			m_ChestFutaObj.transform.localRotation = Quaternion.Euler( new Vector3(-8.658f, 180, 0) );
		}

		// 鍵
		m_AnimOpenKey2Obj.SetActive(false);
		m_AnimOpenKey2Obj.transform.localPosition = m_AnimOpenKey2PosBK;
		m_AnimOpenKey2Obj.transform.localRotation = m_AnimOpenKey2RotateBK;
	}


	void Update () 
	{
		// 開演出
		if( m_OnChestFutaOpen )
		{
       		m_Timer += Time.deltaTime;
			m_ChestFutaObj.transform.RotateAround(m_ChestFutaGridObj.transform.position, -transform.right, 130f * Time.deltaTime * 1.5f);

			if( m_Timer >= 0.5f ){ 
				m_OnChestFutaOpen = false;
			}
		}
	}


	// テーブルの板をひっくり返す
	public delegate void onTurnTableItaCallback();
	public void TurnTableIta( onTurnTableItaCallback callback )
	{
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayTakaraBakoSound");

		Sequence seq = DOTween.Sequence();
		seq.Append(m_CafeTableItaObj.transform.DOLocalRotate(new Vector3(0, 0, 180), 1.0f).OnComplete(() => {
			// 表示物入れ替え
			callback();
		} ));
	}


	// 宝箱を開く
	void OpenChestFuta()
	{
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenBoxSound");
		m_Timer = 0f;
		m_OnChestFutaOpen = true;
	}


	// 鍵穴に使用
	public delegate void onAnimUseKey2Complete();
	public void AnimUseKey2( onAnimUseKey2Complete callback )
	{
		// 鍵を表示
		m_AnimOpenKey2Obj.SetActive(true);

		Vector3 animPos = m_AnimOpenKey2PosBK;
		animPos.z -= 0.04f;

		Sequence seq = DOTween.Sequence();
		seq.Append(m_AnimOpenKey2Obj.transform.DOLocalMove(animPos, 1.0f).OnComplete(() => {
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayUnlockKeySound");
		} ));	
		seq.Append(m_AnimOpenKey2Obj.transform.DOLocalRotate(new Vector3(0, 0, 90), 0.5f).OnComplete(() => {
			StartCoroutine("UnDispKey");
			callback();
		}));
	}
	IEnumerator UnDispKey()
	{
		yield return new WaitForSeconds(2.0f);
		m_AnimOpenKey2Obj.SetActive(false);
	}
}
