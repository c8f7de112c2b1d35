/*
 * Animates parts of a shelf unit: two Tobira panels, the Hako lid and the Hiraki group, plus
 * showing a plate according to an event flag. Awake caches the child objects and their starting
 * local poses. Each Open/Close method sets a logical open flag, plays a sound, picks a duration
 * and raises a motion flag; Update then turns the part a little each frame until its timer reaches
 * that duration. Opening and closing of one part share a timer, so reversing mid-motion reuses the
 * elapsed time. SetInitProc clears all flags and puts every part back to its stored or
 * event-driven pose.
 */
using UnityEngine;

using DG.Tweening;

public class GrpTanaA : MonoBehaviour {

	//引き戸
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
	
	/// <summary>
	/// Elapsed seconds of the current Tobira motion and the seconds it should run. Open and close
	/// share both values, which is how a reversal knows how far the panels had already turned.
	/// </summary>
	private float	m_Timer;
	private float	m_EndTime;

	/// <summary>
	/// Logical open state of the Tobira. It is set when a motion starts, not when it ends, so it
	/// blocks a repeated call in the same direction while the animation is still running.
	/// </summary>
	private bool	m_OnOpen;
	
	//箱
	private GameObject	m_HakoNoFutaObj;		//箱の蓋
	private GameObject	m_HakoGridObj;			//箱の蓋支点
	
	private Vector3 			m_HakoPosBK;				//初期表示　箱　位置
	private Quaternion 			m_HakoRotationBK;			//初期表示　箱　回転

	private bool		m_OnHakoOpenNow;		//開くアニメ中
	private bool		m_OnHakoCloseNow;		//閉じるアニメ中
	
	private float	m_HakoTimer;
	private float	m_EndHakoTime;
	
	/// <summary>
	/// SetHako also sets this to true whenever SHIKAKE7 is not OFF, so the lid counts as open after
	/// a reset in that case.
	/// </summary>
	private bool	m_OnHakoOpen;			//箱開けた状態

	//物体
	private GameObject	m_SetOsaraObj;			//物体オブジェクト(皿)

	//開き扉
	private GameObject 	m_HirakiObj;			//開き扉
	private GameObject 	m_HirakiGridObj;		//開き扉支点

	private Vector3		m_HirakiPosBK;				//初期表示　開き扉回転　位置
	private Quaternion 	m_HirakiRotationBK;			//初期表示　開き扉回転　位置

	private bool		m_OnHirakiOpenNow;		//開くアニメ中
	private bool		m_OnHirakiCloseNow;		//閉じるアニメ中
	
	private float		m_HirakiTimer;
	private float		m_EndHirakiTime;
	
	private bool		m_OnHirakiOpen;			//開き扉開けた状態

	//箱アニメ
	private GameObject 	m_AnimBoObj;			//箱内アニメオブジェクト
	private Vector3		m_AnimBoPosBK;				//初期表示　箱内アニメ位置

	#region MonoBehaviour
	/// <summary>
	/// Transform.Find returns null for a missing child, so a renamed child makes the following
	/// .gameObject throw here. The poses are read before any animation runs; they are the poses
	/// each close snaps back to.
	/// </summary>
	void Awake () {
		//引き戸
		m_TobiraRightObj 		= gameObject.transform.Find("tana_a_hiraki_R").gameObject;
		m_TobiraLeftObj 		= gameObject.transform.Find("tana_a_hiraki_L").gameObject;
		m_TobiraGridRightObj	= gameObject.transform.Find("tana_a_hiraki_R_GRID").gameObject;
		m_TobiraGridLeftObj		= gameObject.transform.Find("tana_a_hiraki_L_GRID").gameObject;

		m_TobiraRightPosBK 		= m_TobiraRightObj.transform.localPosition;
		m_TobiraRightRotationBK = m_TobiraRightObj.transform.localRotation;
		
		m_TobiraLeftPosBK 		= m_TobiraLeftObj.transform.localPosition;
		m_TobiraLeftRotationBK 	= m_TobiraLeftObj.transform.localRotation;

		//箱
		m_HakoNoFutaObj = gameObject.transform.Find("shikake_hako_A_futa").gameObject;
		m_HakoGridObj = gameObject.transform.Find("shikake_hako_A_GRID").gameObject;
		
		m_HakoPosBK 			= m_HakoNoFutaObj.transform.localPosition;
		m_HakoRotationBK 		= m_HakoNoFutaObj.transform.localRotation;

		//皿
		m_SetOsaraObj = gameObject.transform.Find("set_item_osara").gameObject;

		//開き扉
		m_HirakiObj = gameObject.transform.Find("GRP_tana_a_hiraki").gameObject;
		m_HirakiGridObj = gameObject.transform.Find("tana_a_hiraki_ue_GRID").gameObject;
		
		m_HirakiPosBK 			= m_HirakiObj.transform.localPosition;
		m_HirakiRotationBK 		= m_HirakiObj.transform.localRotation;

		//箱内アニメ
		m_AnimBoObj = GameObject.FindWithTag("RoomController").transform.Find("anim_bo").gameObject;
		m_AnimBoPosBK			= m_AnimBoObj.transform.localPosition;

		InitProc();
	}
	#endregion
	
	/// <summary>
	/// Clears every motion flag and open flag, then hides anim_bo at its stored position. It does
	/// not touch the part transforms; those keep their current pose until the Set* methods run.
	/// </summary>
	private void InitProc() {
		m_OnTobiraOpen 	= false;
		m_OnTobiraClose = false;

		m_OnOpen		= false;

		m_OnHakoOpenNow		= false;
		m_OnHakoCloseNow 	= false;
		
		m_OnHakoOpen		= false;

		m_OnHirakiOpenNow		= false;
		m_OnHirakiCloseNow 		= false;
		
		m_OnHirakiOpen		= false;

		m_AnimBoObj.SetActive(false);
		m_AnimBoObj.transform.localPosition = m_AnimBoPosBK;

	}

    /// <summary>
    /// InitProc must run first, because SetHako then sets m_OnHakoOpen from the event flag; in the
    /// other order the flag would end up false.
    /// </summary>
    private void SetInitProc() {
        InitProc();
		SetCloseTobira();
		SetHako();
		SetOsara();
		SetCloseHiraki();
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
		// When SHIKAKE7 is OFF, the lid returns to its Awake pose. Otherwise it jumps straight to
		// a fixed open pose with no animation.
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE7] == Const.EventInfo.OFF) {
			m_OnHakoOpen = false;
			m_HakoNoFutaObj.transform.localPosition 	= m_HakoPosBK;
			m_HakoNoFutaObj.transform.localRotation 	= m_HakoRotationBK;
		}
		else {
			m_OnHakoOpen = true;
			m_HakoNoFutaObj.transform.localPosition 	= new Vector3(+6.6105f, 0.4121f, -6.1966f);
			m_HakoNoFutaObj.transform.localRotation 	= Quaternion.Euler(new Vector3(-63.687f, 0f, 0f));
		}
	}

	//開き扉セット
	private void SetCloseHiraki() {
		// 位置を移動
		m_HirakiObj.transform.localPosition = m_HirakiPosBK;

		// 回転する
		m_HirakiObj.transform.localRotation = m_HirakiRotationBK;
	}
	
	/// <summary>
	/// The parts advance independently. A part's open and close flags are never both true, because
	/// each Open/Close method clears the opposite flag before raising its own. Each step is speed
	/// times Time.deltaTime, so the total angle depends on elapsed time rather than on frame rate.
	/// </summary>
	void Update() {
		//引き戸開く
		if(m_OnTobiraOpen) {
			m_Timer += Time.deltaTime;

			// 130 * 1.5 gives 195 degrees per second, so a full 0.5 second run turns each panel
			// about 97.5 degrees. The two panels turn in opposite directions, each about its own
			// grid point.
			m_TobiraRightObj.transform.RotateAround(m_TobiraGridRightObj.transform.localPosition,
									-transform.up,
									130f * Time.deltaTime * 1.5f);
			
			m_TobiraLeftObj.transform.RotateAround(m_TobiraGridLeftObj.transform.localPosition,
									transform.up,
									130f * Time.deltaTime * 1.5f);
			
			// The end check comes after the rotation, so the last frame can add up to one frame's
			// worth of extra angle.
			if(m_Timer >= m_EndTime) {
				m_OnTobiraOpen = false;
			}
		}
			
		//引き戸閉じる
		if(m_OnTobiraClose) {
			m_Timer += Time.deltaTime;

			m_TobiraRightObj.transform.RotateAround(m_TobiraGridRightObj.transform.localPosition,
									-transform.up,
									-130f * Time.deltaTime * 1.5f);
			
			m_TobiraLeftObj.transform.RotateAround(m_TobiraGridLeftObj.transform.localPosition,
									transform.up,
									-130f * Time.deltaTime * 1.5f);
			
			if(m_Timer >= m_EndTime) {
				m_OnTobiraClose = false;
				// Snapping to the stored poses removes the angle left over from frame-sized steps,
				// so the panels end exactly closed. Opening has no such snap.
				SetCloseTobira();
			}
		}

		//箱開く途中
		if(m_OnHakoOpenNow) {
			m_HakoTimer += Time.deltaTime;
			
			// 70 * 3 gives 210 degrees per second; over the default 0.3 seconds the lid turns
			// about 63 degrees.
			m_HakoNoFutaObj.transform.RotateAround(m_HakoGridObj.transform.localPosition,
									-transform.right,
									70f * Time.deltaTime * 3);
			
			if(m_HakoTimer >= m_EndHakoTime) {
				m_OnHakoOpenNow = false;
			}
		}
			
		//箱閉じる途中
		if(m_OnHakoCloseNow) {
			m_HakoTimer += Time.deltaTime;

			m_HakoNoFutaObj.transform.RotateAround(m_HakoGridObj.transform.localPosition,
									transform.right,
									70f * Time.deltaTime * 3);
			
			if(m_HakoTimer >= m_EndHakoTime) {
				m_OnHakoCloseNow = false;
				// The motion ends by reapplying the event-driven pose rather than the stored one.
				// If SHIKAKE7 is not OFF, this puts the lid at the fixed open pose and sets
				// m_OnHakoOpen back to true.
				SetHako();
			}
		}

		//開き扉開く途中
		if(m_OnHirakiOpenNow) {
			m_HirakiTimer += Time.deltaTime;

			// Hiraki opens about transform.right and closes about -transform.right, at the same
			// 195 degrees per second as the Tobira.
			m_HirakiObj.transform.RotateAround(m_HirakiGridObj.transform.localPosition,
									transform.right,
									130f * Time.deltaTime * 1.5f);
			
			if(m_HirakiTimer >= m_EndHirakiTime) {
				m_OnHirakiOpenNow = false;
			}
		}
			
		//開き扉閉じる途中
		if(m_OnHirakiCloseNow) {
			m_HirakiTimer += Time.deltaTime;

			m_HirakiObj.transform.RotateAround(m_HirakiGridObj.transform.localPosition,
									-transform.right,
									130f * Time.deltaTime * 1.5f);
			
			if(m_HirakiTimer >= m_EndHirakiTime) {
				m_OnHirakiCloseNow = false;
				SetCloseHiraki();
			}
		}
	}
	
	//引き戸開く
	private void OpenTobira() {
		// The guard checks the logical state, not the motion flags. A call can therefore reverse a
		// motion in progress but is ignored if it repeats the current direction.
		if(m_OnOpen) {
			//開いている
			return;
		}
		//開いている
		m_OnOpen = true;

		//効果音を鳴らす
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHirakidoSound");
		
		if(m_OnTobiraClose) {
			m_OnTobiraClose = false;
			// On reversal, the opening runs exactly as long as the close had already run, undoing
			// its partial turn. Example: a close stopped after 0.2 s makes the opening run 0.2 s,
			// turning back about 39 degrees.
			m_EndTime = m_Timer;	//前回の余ったアニメ可動量を足す
		}
		else {
			m_EndTime = 0.5f;
		}
		// The timer is reset only after m_EndTime has read it, because the reversal branch needs
		// the old value.
		m_Timer = 0f;
		
		m_OnTobiraOpen = true;
	}
	
	//引き戸閉じる
	private void CloseTobira() {
		// Mirrors OpenTobira and plays the same sound. A close that interrupts an opening runs
		// only as long as the opening had run, then snaps to the stored poses.
		if(!m_OnOpen) {
			//閉じている
			return;
		}
		//閉じている
		m_OnOpen = false;
		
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
		if(m_OnHakoOpen) {
			//開いている
			return;
		}
		//開いている
		m_OnHakoOpen = true;

		//効果音を鳴らす
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenBoxSound");

		if(m_OnHakoCloseNow) {
			m_OnHakoCloseNow = false;
			m_EndHakoTime = m_HakoTimer;	//前回の余ったアニメ可動量を足す
		}
		else {
			m_EndHakoTime = 0.3f;
		}
		m_HakoTimer = 0f;
		
		m_OnHakoOpenNow = true;
	}
	
	//箱閉じる
	private void CloseHako() {
		if(!m_OnHakoOpen) {
			//閉じている
			return;
		}
		//閉じている
		m_OnHakoOpen = false;

		//効果音を鳴らす
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenBoxSound");

		if(m_OnHakoOpenNow) {
			m_OnHakoOpenNow = false;
			m_EndHakoTime = m_HakoTimer;	//前回の余ったアニメ可動量を足す
		}
		else {
			m_EndHakoTime = 0.3f;
		}
		m_HakoTimer = 0f;
		
		m_OnHakoCloseNow = true;
	}

	//物体オブジェクトセット(皿)
	private void SetOsara() {
		//皿の表示設定
		m_SetOsaraObj.SetActive(ApplicationController.eventInfo[Const.Event.SHIKAKE13] == Const.EventInfo.ON);
	}

	//開き扉開く
	private void OpenHiraki() {
		// Uses the same reversal scheme, with a full run of 0.5 seconds; CloseHiraki mirrors it
		// and snaps to the stored pose at the end.
		if(m_OnHirakiOpen) {
			//開いている
			return;
		}
		//開いている
		m_OnHirakiOpen = true;

		//効果音を鳴らす
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHirakidoSound");
		
		if(m_OnHirakiCloseNow) {
			m_OnHirakiCloseNow = false;
			m_EndHirakiTime = m_HirakiTimer;	//前回の余ったアニメ可動量を足す
		}
		else {
			m_EndHirakiTime = 0.5f;
		}
		m_HirakiTimer = 0f;
		
		m_OnHirakiOpenNow = true;
	}
	
	//開き扉閉じる
	private void CloseHiraki() {
		if(!m_OnHirakiOpen) {
			//閉じている
			return;
		}
		//閉じている
		m_OnHirakiOpen = false;
		
		//効果音を鳴らす
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHirakidoSound");

		if(m_OnHirakiOpenNow) {
			m_OnHirakiOpenNow = false;
			m_EndHirakiTime = m_HirakiTimer;	//前回の余ったアニメ可動量を足す
		}
		else {
			m_EndHirakiTime = 0.5f;
		}
		m_HirakiTimer = 0f;
		
		m_OnHirakiCloseNow = true;
	}
}
