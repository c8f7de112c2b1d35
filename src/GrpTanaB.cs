/*
 * Animates a second shelf unit: two Tobira panels and a Hako lid turned frame by frame in Update,
 * plus a drawer and a key moved by DOTween tweens. Awake caches the child objects and their
 * starting local poses. Each Open/Close method sets a logical open flag, plays a sound and starts
 * a timed motion; if it interrupts the opposite motion, it runs only as long as that motion had
 * run. AnimUseKey1 plays the key sequence and reports back through a callback. SetInitProc resets
 * the flags and puts every part back to its stored or event-driven pose.
 */
using UnityEngine;
using System.Collections;

using DG.Tweening;

public class GrpTanaB : MonoBehaviour
{
	//引戸
	private GameObject	m_TobiraLeftObj;		//引き戸 左
	private GameObject	m_TobiraGridLeftObj;	//引き戸 左
		
	private GameObject	m_TobiraRightObj;		//引き戸 右
	private GameObject	m_TobiraGridRightObj;	//引き戸 右
		
	private Vector3 			m_TobiraLeftPosBK;			//初期表示　引き戸　左位置
	private Quaternion 			m_TobiraLeftRotationBK;		//初期表示　引き戸　左回転
		
	private Vector3 			m_TobiraRightPosBK;			//初期表示　引き戸　右位置
	private Quaternion 			m_TobiraRightRotationBK;		//初期表示　引き戸　右回転
		
	private bool		m_OnTobiraOpen;			//開くアニメ中
	private bool		m_OnTobiraClose;		//閉じるアニメ中
		
	private float	m_Timer;
	private float	m_EndTime;

	/// <summary>
	/// Logical open state of the Tobira, set when a motion starts. It stops OpenTobira/CloseTobira
	/// from repeating the current direction.
	/// </summary>
	private bool		m_OnOpenStatus;

	//箱
	private GameObject	m_HakoNoFutaObj;		//箱の蓋
	private GameObject	m_HakoGridObj;			//箱の蓋支点
			
	private Vector3 			m_HakoPosBK;				//初期表示　箱　位置
	private Quaternion 			m_HakoRotationBK;			//初期表示　箱　回転
	
	/// <summary>
	/// These are the lid's motion flags; the logical open state is kept in m_OnHakoOpenStatus.
	/// </summary>
	private bool		m_OnHakoOpen;		//開くアニメ
	private bool		m_OnHakoClose;		//閉じるアニメ
	
	private float	m_HakoTimer;
	private float	m_EndHakoTime;
	
	private bool	m_OnHakoOpenStatus;		//箱開けた状態


	//皿
	private GameObject	m_SetOsaraObj;			//物体オブジェクト(皿)

	//使いかけの鍵
	private GameObject	m_AnimOpenKey1Obj;		//ふくろを開けるときのカギ
	private Vector3 	m_AnimOpenKey1PosBK;	//初期表示　ふくろを開けるときのカギ　位置
	private Quaternion 	m_AnimOpenKey1RotateBK;	//初期表示　ふくろを開けるときのカギ　角度

	//引き出し
	private GameObject	m_HikidashiObj;		//引き出し
	private Vector3 	m_HikidashiPosBK;	//初期表示　引き出し　位置
	/// <summary>
	/// Logical drawer state, set as soon as the tween starts.
	/// </summary>
	private bool		m_OnOpenHikidashi;
	
	#region MonoBehaviour
	void Awake () {

        //引戸
        m_TobiraRightObj 		= gameObject.transform.Find("tana_b_hiraki_R").gameObject;
        m_TobiraLeftObj 		= gameObject.transform.Find("tana_b_hiraki_L").gameObject;
        m_TobiraGridRightObj	= gameObject.transform.Find("tana_b_hiraki_R_GRID").gameObject;
        m_TobiraGridLeftObj		= gameObject.transform.Find("tana_b_hiraki_L_GRID").gameObject;
		
		m_TobiraRightPosBK 		= m_TobiraRightObj.transform.localPosition;
        m_TobiraRightRotationBK = m_TobiraRightObj.transform.localRotation;
		
		m_TobiraLeftPosBK 		= m_TobiraLeftObj.transform.localPosition;
        m_TobiraLeftRotationBK 	= m_TobiraLeftObj.transform.localRotation;


        //箱
        m_HakoNoFutaObj = gameObject.transform.Find("shikake_hako_b_futa").gameObject;
        m_HakoGridObj = gameObject.transform.Find("shikake_hako_b_futa_GRID").gameObject;

        m_HakoPosBK = m_HakoNoFutaObj.transform.localPosition;
        m_HakoRotationBK = m_HakoNoFutaObj.transform.localRotation;


        //使いかけの鍵
        m_AnimOpenKey1Obj = gameObject.transform.Find("GRP_tana_b_hikidashi/anim_open_key1").gameObject;
        m_AnimOpenKey1PosBK = m_AnimOpenKey1Obj.transform.localPosition;
        m_AnimOpenKey1RotateBK = m_AnimOpenKey1Obj.transform.localRotation;

		//引き出し
		m_HikidashiObj = gameObject.transform.Find("GRP_tana_b_hikidashi").gameObject;
	    m_HikidashiPosBK 	  		= m_HikidashiObj.transform.localPosition;

		InitProc();
	}
	#endregion
	
	/// <summary>
	/// Clears the flags only; no transform is changed here.
	/// </summary>
	private void InitProc() {
		m_OnTobiraOpen 	= false;
		m_OnTobiraClose = false;

		m_OnOpenStatus		= false;

		m_OnHakoOpen	= false;
		m_OnHakoClose 	= false;
		
		m_OnHakoOpenStatus		= false;

		m_OnOpenHikidashi	= false;
	}

    /// <summary>
    /// InitProc runs first so that SetHako can then set m_OnHakoOpenStatus from the event flag. The
    /// key is hidden at its stored pose and the drawer is placed directly at its stored position.
    /// </summary>
    private void SetInitProc() {
        InitProc();
		SetCloseTobira();
		SetHako();
		
        m_AnimOpenKey1Obj.SetActive(false);
        m_AnimOpenKey1Obj.transform.localPosition = m_AnimOpenKey1PosBK;
        m_AnimOpenKey1Obj.transform.localRotation = m_AnimOpenKey1RotateBK;

		//引き出し
        m_HikidashiObj.transform.localPosition = m_HikidashiPosBK;
    }

	//引き戸セット
	private void SetCloseTobira() {
		// 位置を移動
		m_TobiraRightObj.transform.localPosition = m_TobiraRightPosBK;

		// 回転してから
		m_TobiraRightObj.transform.localRotation = m_TobiraRightRotationBK;

		// 位置を移動
		m_TobiraLeftObj.transform.localPosition = m_TobiraLeftPosBK;

		// 回転してから
		m_TobiraLeftObj.transform.localRotation = m_TobiraLeftRotationBK;

	}

	//箱セット
	private void SetHako() {
		// When SHIKAKE14 is OFF, the lid returns to its Awake pose. Otherwise it jumps to a fixed
		// open pose without animating.
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE14] == Const.EventInfo.OFF) {
			m_OnHakoOpenStatus = false;
			m_HakoNoFutaObj.transform.localPosition 	= m_HakoPosBK;
			m_HakoNoFutaObj.transform.localRotation 	= m_HakoRotationBK;
		}
		else {
			m_OnHakoOpenStatus = true;
			m_HakoNoFutaObj.transform.localPosition 	= new Vector3(-7.0366f, 0.4512f, +1.7621f);
			m_HakoNoFutaObj.transform.localRotation 	= Quaternion.Euler(new Vector3(-26.34f, -90f, 90));
		}
	}

	void Update()
	{
		//引き戸開く途中
		if(m_OnTobiraOpen) {
			m_Timer += Time.deltaTime;

			// Both panels turn about transform.up at 195 degrees per second, in opposite signs,
			// each around its own grid point. A full 0.5 second run is about 97.5 degrees.
			m_TobiraRightObj.transform.RotateAround(m_TobiraGridRightObj.transform.localPosition,
									transform.up,
									-130f * Time.deltaTime * 1.5f);
			
			m_TobiraLeftObj.transform.RotateAround(m_TobiraGridLeftObj.transform.localPosition,
									transform.up,
									130f * Time.deltaTime * 1.5f);
			
			if(m_Timer >= m_EndTime) {
				m_OnTobiraOpen = false;
			}
		}
			
		//引き戸閉じる途中
		if(m_OnTobiraClose) {
			m_Timer += Time.deltaTime;

			m_TobiraRightObj.transform.RotateAround(m_TobiraGridRightObj.transform.localPosition,
									transform.up,
									130f * Time.deltaTime * 1.5f);
			
			m_TobiraLeftObj.transform.RotateAround(m_TobiraGridLeftObj.transform.localPosition,
									transform.up,
									-130f * Time.deltaTime * 1.5f);
			
			if(m_Timer >= m_EndTime) {
				m_OnTobiraClose = false;
				// The snap removes leftover angle from frame-sized steps, so the panels end
				// exactly at their stored poses.
				SetCloseTobira();
			}
		}

		//箱開く途中
		if(m_OnHakoOpen) {
			m_HakoTimer += Time.deltaTime;
			
			// The lid turns about transform.forward at 70 * 3 = 210 degrees per second, about 63
			// degrees over the default 0.3 seconds.
			m_HakoNoFutaObj.transform.RotateAround(m_HakoGridObj.transform.localPosition,
									transform.forward,
									70f * Time.deltaTime * 3);
			
			if(m_HakoTimer >= m_EndHakoTime) {
				m_OnHakoOpen = false;
			}
		}
			
		//箱閉じる途中
		if(m_OnHakoClose) {
			m_HakoTimer += Time.deltaTime;

			m_HakoNoFutaObj.transform.RotateAround(m_HakoGridObj.transform.localPosition,
									-transform.forward,
									70f * Time.deltaTime * 3);
			
			if(m_HakoTimer >= m_EndHakoTime) {
				m_OnHakoClose = false;
				// Reapplies the event-driven pose. If SHIKAKE14 is not OFF, this places the lid
				// open and sets m_OnHakoOpenStatus back to true.
				SetHako();
			}
		}
	}
	
	//引き戸開く
	private void OpenTobira() {
		// Guards on the logical state, so a call can reverse a running motion but cannot repeat
		// the current one.
		if(m_OnOpenStatus) {
			//開いている
			return;
		}
		//開いている
		m_OnOpenStatus = true;

		//効果音を鳴らす
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHirakidoSound");
		
		if(m_OnTobiraClose) {
			m_OnTobiraClose = false;
			// On reversal, the opening lasts as long as the close had run. Example: a close
			// interrupted at 0.15 s makes the opening run 0.15 s, turning back about 29 degrees.
			m_EndTime = m_Timer;	//前回の余ったアニメ可動量を足す
		}
		else {
			m_EndTime = 0.5f;
		}
        
        m_Timer = 0f;
		
		m_OnTobiraOpen = true;
	}
	
	//引き戸閉じる
	private void CloseTobira() {
		if(!m_OnOpenStatus) {
			//閉じている
			return;
		}
		//閉じている
		m_OnOpenStatus = false;
		
		//効果音を鳴らす
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHirakidoSound");

		if(m_OnTobiraOpen) {
			m_OnTobiraOpen = false;
			m_EndTime = m_Timer;	//前回の余ったアニメ可動量を足す
		}
		else {
			m_EndTime = 0.5f;
		}
        
        m_Timer = 0f;
		
		m_OnTobiraClose = true;
	}
	
	//箱開ける
	private void OpenHako() {
		// Uses the same reversal scheme as OpenTobira, with a full run of 0.3 seconds.
		if(m_OnHakoOpenStatus) {
			//開いている
			return;
		}
		//開いている
        m_OnHakoOpenStatus = true;

		//効果音を鳴らす
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenBoxSound");

		if(m_OnHakoClose) {
			m_OnHakoClose = false;
			m_EndHakoTime = m_HakoTimer;	//前回の余ったアニメ可動量を足す
		}
		else {
			m_EndHakoTime = 0.3f;
		}
		m_HakoTimer = 0f;
		
        m_OnHakoOpen = true;
	}

	//箱閉じる
	private void CloseHako() {
		if(!m_OnHakoOpenStatus) {
			//閉じている
			return;
		}
		//閉じている
		m_OnHakoOpenStatus = false;

		//効果音を鳴らす
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenBoxSound");

		if(m_OnHakoOpen) {
			m_OnHakoOpen = false;
			m_EndHakoTime = m_HakoTimer;	//前回の余ったアニメ可動量を足す
		}
		else {
			m_EndHakoTime = 0.3f;
		}
		m_HakoTimer = 0f;
		
		m_OnHakoClose = true;
	}

    //使いかけの鍵再生
    public delegate void onAnimUseKey1Complete();	//コールバック定義
    /// <summary>
    /// The key slides 0.06 along local x from its stored pose over 1 second; the unlock sound plays
    /// when the move ends. It then rotates to a zero local rotation over 0.5 seconds. The target
    /// comes from the stored pose, not the current one, so repeated calls do not drift further. The
    /// callback runs right after the hide coroutine starts, without waiting the 2 seconds, and a
    /// null callback throws there.
    /// </summary>
    public void AnimUseKey1(onAnimUseKey1Complete callback) {
        m_AnimOpenKey1Obj.SetActive(true);

        Vector3 endPos = m_AnimOpenKey1PosBK;
        endPos.x -= 0.06f;

        Sequence sequence = DOTween.Sequence();

        sequence.Append
        (m_AnimOpenKey1Obj.transform.DOLocalMove(endPos, 1f)
          .OnComplete(() => {
             GameObject.FindWithTag("AudioMixerController").SendMessage("PlayUnlockKeySound");
          })
        );

        sequence.Append
        (m_AnimOpenKey1Obj.transform.DOLocalRotate(new Vector3(0f, 0f, 0f), 0.5f)
          .OnComplete(() => {
                //2秒待って消す
                 StartCoroutine("UnDispKey1");
                 callback();
          })
        );
    }

    /// <summary>
    /// Waits 2 seconds, then hides the key. Like any coroutine, it runs on this MonoBehaviour.
    /// </summary>
    private IEnumerator UnDispKey1() {
        yield return new WaitForSeconds(2f);
         m_AnimOpenKey1Obj.SetActive(false);
    }

	
	//引き出し開く
	private void OpenHikidashi() {
		if(m_OnOpenHikidashi) {
			//開いている
			return;
		}
		//開いている
        m_OnOpenHikidashi = true;

		//効果音を鳴らす
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHikidashiSound");
		
		Vector3 endPos = m_HikidashiPosBK;
		endPos.x += 0.35f;

        Sequence sequence = DOTween.Sequence();
        
        sequence.Append
        (m_HikidashiObj.transform.DOLocalMove(endPos, 0.5f)
          
        );
	}
	
	//引き出し閉じる
	private void CloseHikidashi() {
		if(!m_OnOpenHikidashi) {
			//閉じている
			return;
		}
		//閉じている
        m_OnOpenHikidashi = false;
		
		//効果音を鳴らす
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHikidashiSound");

        // Always tweens back to the stored position in 0.5 seconds, however far the drawer got.
        // Example: a drawer only 0.1 out returns over the full 0.5 seconds, at about 0.2 units per
        // second.
        Sequence sequence = DOTween.Sequence();
        
        sequence.Append
        (m_HikidashiObj.transform.DOLocalMove(m_HikidashiPosBK, 0.5f)
          
        );
	}



}
