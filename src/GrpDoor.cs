/*
 * Animates a door group made of three parts: a key prop that slides and turns before firing a
 * callback, a small hinged panel mounted under the right door, and a pair of double doors that
 * swing apart and then fire a stored callback. Awake looks up the children by path and records
 * their starting local poses, which SetInitProc later restores, choosing the panel pose from the
 * SHIKAKE54 event flag. Update drives both hinged swings frame by frame from boolean flags, and
 * both share m_Timer, which OpenShikakeTobira and OpenDoor reset to zero when they start.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class GrpDoor : MonoBehaviour
{
	// delegate
	public delegate void onAnimUseLastKeyComplete();
	public delegate void onOpenDoorComplete();

	// 鍵アイテム
	GameObject m_AnimOpenLastKeyObj;
	/// <summary>
	/// Starting local pose of the key, captured in Awake and reapplied by SetInitProc so each run
	/// of the key animation begins from the same place.
	/// </summary>
	Vector3 m_AnimOpenLastKeyPosBK;
	Quaternion m_AnimOpenLastKeyRotateBK;

	// 仕掛け用扉
	GameObject m_ShikakeTobiraObj;
	GameObject m_ShikakeTobiraGridObj;
	Vector3 m_ShikakeTobiraPosBK;
	Quaternion m_ShikakeTobiraRotateBK;

	/// <summary>
	/// True only while the panel swing is running in Update, whereas m_OnShikakeTobiraOpenStatus
	/// records that the panel is open and blocks a second opening.
	/// </summary>
	bool m_OnShikakeTobiraOpen;
	float m_Timer;
	bool m_OnShikakeTobiraOpenStatus;

	// 両開き扉
	GameObject m_DoorLObj;
	GameObject m_DoorLGridObj;
	Vector3 m_DoorLPosBK;
	Quaternion m_DoorLRotateBK;
	GameObject m_DoorRObj;
	GameObject m_DoorRGridObj;
	Vector3 m_DoorRPosBK;
	Quaternion m_DoorRRotateBK;

	bool m_OnDoorOpen;
	/// <summary>
	/// Set by OpenDoor and invoked once by Update when the double-door swing finishes; a null value
	/// would throw at that call.
	/// </summary>
	onOpenDoorComplete m_OpenDoorCallback;


	//-------------------------------------------------
	// 初期化処理
	//-------------------------------------------------
	void Awake()
	{
		// 鍵アイテム
		m_AnimOpenLastKeyObj = this.gameObject.transform.Find("anim_open_lastkey").gameObject;
		m_AnimOpenLastKeyPosBK = m_AnimOpenLastKeyObj.transform.localPosition;
		m_AnimOpenLastKeyRotateBK = m_AnimOpenLastKeyObj.transform.localRotation;

		// 仕掛け用扉
		m_ShikakeTobiraObj = this.gameObject.transform.Find("Grp_door_R/door_shikakeTobira").gameObject;
		// The panel is found under Grp_door_R, so it is a child of the right door and moves with
		// it when the doors swing.
		m_ShikakeTobiraGridObj = this.gameObject.transform.Find("Grp_door_R/door_shikakeTobira_GRID").gameObject;
		m_ShikakeTobiraPosBK = m_ShikakeTobiraObj.transform.localPosition;
		m_ShikakeTobiraRotateBK = m_ShikakeTobiraObj.transform.localRotation;

		// 両開き扉
		m_DoorLObj = this.gameObject.transform.Find("door_L").gameObject;
		m_DoorLGridObj = this.gameObject.transform.Find("door_L_GRID").gameObject;
		m_DoorLPosBK = m_DoorLObj.transform.localPosition;
		m_DoorLRotateBK = m_DoorLObj.transform.localRotation;
		m_DoorRObj = this.gameObject.transform.Find("Grp_door_R").gameObject;
		m_DoorRGridObj = this.gameObject.transform.Find("door_R_GRID").gameObject;
		m_DoorRPosBK = m_DoorRObj.transform.localPosition;
		m_DoorRRotateBK = m_DoorRObj.transform.localRotation;

		// Only the flags are cleared here; poses stay as placed in the scene until SetInitProc
		// runs.
		InitProc();
	}

	void InitProc()
	{
		m_OnShikakeTobiraOpen = false;
		m_OnShikakeTobiraOpenStatus = false;
		m_OnDoorOpen = false;
	}

	/// <summary>
	/// Returns the group to a state matching saved progress: the key is hidden and reset, the doors
	/// go back to their Awake poses, and the panel is either closed or set to a fixed open pose
	/// depending on SHIKAKE54.
	/// </summary>
	void SetInitProc()
	{
		InitProc();

		// 鍵アイテム
		m_AnimOpenLastKeyObj.SetActive(false);
		m_AnimOpenLastKeyObj.transform.localPosition = m_AnimOpenLastKeyPosBK;
		m_AnimOpenLastKeyObj.transform.localRotation = m_AnimOpenLastKeyRotateBK;

		// 仕掛け用扉
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE54] == Const.EventInfo.OFF)
		{
			m_ShikakeTobiraObj.transform.localPosition = m_ShikakeTobiraPosBK;
			m_ShikakeTobiraObj.transform.localRotation = m_ShikakeTobiraRotateBK;
			m_OnShikakeTobiraOpenStatus = false;
		}
		else
		{
			// Event already ON: the panel is placed directly in its open pose and marked open, so
			// a later OpenShikakeTobira call returns without replaying the swing.
			m_ShikakeTobiraObj.transform.localPosition = new Vector3(-0.4525f, -0.037f, -0.1196f);
			m_ShikakeTobiraObj.transform.localRotation = Quaternion.Euler(new Vector3(-90.0f, 0.0f, -115.0f));
			m_OnShikakeTobiraOpenStatus = true;
		}

		// 両開き扉
		m_DoorLObj.transform.localPosition = m_DoorLPosBK;
		m_DoorLObj.transform.localRotation = m_DoorLRotateBK;
		m_DoorRObj.transform.localPosition = m_DoorRPosBK;
		m_DoorRObj.transform.localRotation = m_DoorRRotateBK;
	}


	//-------------------------------------------------
	// 更新
	//-------------------------------------------------
	void Update()
	{
		if (m_OnShikakeTobiraOpen == true)
		{
			m_Timer += Time.deltaTime;
			// Turns about the hinge object's world position at 150 * 1.5 = 225 degrees per second;
			// stopping at 0.5 seconds gives roughly 112 degrees, plus up to one frame of overshoot
			// because the check follows the rotation.
			m_ShikakeTobiraObj.transform.RotateAround(m_ShikakeTobiraGridObj.transform.position, -this.transform.up, 150.0f * Time.deltaTime * 1.5f);

			if (m_Timer >= 0.5f)
			{
				m_OnShikakeTobiraOpen = false;
			}
		}

		if (m_OnDoorOpen == true)
		{
			m_Timer += Time.deltaTime;
			// The two leaves turn in opposite directions about their own hinge objects at 80
			// degrees per second, so by the 1.5 second cutoff each has turned about 120 degrees.
			m_DoorLObj.transform.RotateAround(m_DoorLGridObj.transform.position, -this.transform.up, 80.0f * Time.deltaTime);
			m_DoorRObj.transform.RotateAround(m_DoorRGridObj.transform.position, this.transform.up, 80.0f * Time.deltaTime);

			if (m_Timer >= 1.5f)
			{
				// The flag is cleared before the callback, so the callback runs once and the swing
				// stops on this frame.
				m_OnDoorOpen = false;

				m_OpenDoorCallback();
			}
		}
	}


	//-------------------------------------------------
	// 鍵を使うアニメーション開始
	//-------------------------------------------------
	public void AnimUseLastKey(onAnimUseLastKeyComplete callback)
	{
		// Shows the key, slides it 0.04 along local z over 1 second, then turns it over 0.5
		// seconds. The callback therefore fires about 1.5 seconds after the call, and the key
		// stays visible two more seconds before UnDispLastKey hides it.
		m_AnimOpenLastKeyObj.SetActive(true);

		Vector3 posTmp = m_AnimOpenLastKeyPosBK;
		posTmp.z += 0.04f;

		Sequence s = DOTween.Sequence();
		s
			.Append(m_AnimOpenLastKeyObj.transform.DOLocalMove(posTmp, 1.0f))
			.Append(m_AnimOpenLastKeyObj.transform.DOLocalRotate(new Vector3(0.0f, -180.0f, 180.0f), 0.5f).OnComplete(() => {
				GameObject.FindWithTag("AudioMixerController").SendMessage("PlayUnlockKeySound");
				// The coroutine is started by its name as a string, so this call depends on the
				// method keeping the name UnDispLastKey.
				StartCoroutine("UnDispLastKey");

				callback();
			}));
	}


	//-------------------------------------------------
	// 鍵を非表示
	//-------------------------------------------------
	IEnumerator UnDispLastKey()
	{
		yield return new WaitForSeconds(2.0f);
		m_AnimOpenLastKeyObj.SetActive(false);
	}


	//-------------------------------------------------
	// 仕掛け用扉を開く
	//-------------------------------------------------
	void OpenShikakeTobira()
	{
		// One-shot: there is no closing path, so once the status is set, only SetInitProc with the
		// event OFF makes the panel openable again.
		if (m_OnShikakeTobiraOpenStatus == true)
		{
			return;
		}

		m_OnShikakeTobiraOpenStatus = true;

		// SE
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHirakidoSound");

		m_Timer = 0.0f;
		m_OnShikakeTobiraOpen = true;
	}


	//-------------------------------------------------
	// 扉をひらく
	//-------------------------------------------------
	public void OpenDoor(onOpenDoorComplete callback)
	{
		// SE
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenDoorSound");

		// A repeat call replaces the stored callback and restarts the timer, so the swing runs
		// another full 1.5 seconds from the current pose.
		m_OpenDoorCallback = callback;

		m_Timer = 0.0f;
		m_OnDoorOpen = true;
	}

	void SetOpenDoor()
	{
		// Places both leaves straight into fixed open poses, with no animation, sound or callback.
		m_DoorLObj.transform.localPosition = new Vector3(-1.2971f, 1.0893f, 4.7585f);
		m_DoorLObj.transform.localRotation = Quaternion.Euler(-90.0f, 0.0f, -120.0f);

		m_DoorRObj.transform.localPosition = new Vector3(1.4235f, 1.0893f, 4.7584f);
		m_DoorRObj.transform.localRotation = Quaternion.Euler(0.0f, 120.0f, 0.0f);
	}
}
