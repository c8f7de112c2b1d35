/*
 * Runs the upper and lower refrigerator doors as two independent copies of the same reversible
 * swing, each with its own flags, timer and end time. Open and close methods flip a door's logical
 * state at once, play a sound, and arm a timed swing that Update advances. A reversal runs for
 * exactly the time the interrupted swing had run. Awake records both doors' starting poses, which
 * SetInitProc and the end of each close restore.
 */
using UnityEngine;

public class GrpReizoko : MonoBehaviour
{
	// 扉
	GameObject m_TobiraUeObj;
	GameObject m_TobiraUeGridObj;
	GameObject m_TobiraShitaObj;
	GameObject m_TobiraShitaGridObj;

	Vector3 m_TobiraUePosBK;
	Quaternion m_TobiraUeRotationBK;
	Vector3 m_TobiraShitaPosBK;
	Quaternion m_TobiraShitaRotationBK;

	bool m_OnTobiraUeOpen;
	bool m_OnTobiraUeClose;
	float m_UeTimer;
	float m_UeEndTime;
	/// <summary>
	/// Logical open state of the upper door; m_OnTobiraUeOpen and m_OnTobiraUeClose only mark a
	/// swing in progress.
	/// </summary>
	bool m_OnOpenUe;

	bool m_OnTobiraShitaOpen;
	bool m_OnTobiraShitaClose;
	float m_ShitaTimer;
	float m_ShitaEndTime;
	bool m_OnOpenShita;


	//-------------------------------------------------
	// 初期化処理
	//-------------------------------------------------
	void Awake()
	{
		// 扉
		m_TobiraUeObj = this.gameObject.transform.Find("reizoko_tobira_ue").gameObject;
		m_TobiraUeGridObj = this.gameObject.transform.Find("reizoko_tobira_ue_GRID").gameObject;
		m_TobiraShitaObj = this.gameObject.transform.Find("reizoko_tobira_shita").gameObject;
		m_TobiraShitaGridObj = this.gameObject.transform.Find("reizoko_tobira_shita_GRID").gameObject;
		m_TobiraUePosBK = m_TobiraUeObj.transform.localPosition;
		m_TobiraUeRotationBK = m_TobiraUeObj.transform.localRotation;
		m_TobiraShitaPosBK = m_TobiraShitaObj.transform.localPosition;
		m_TobiraShitaRotationBK = m_TobiraShitaObj.transform.localRotation;

		InitProc();
	}

	void InitProc()
	{
		m_OnTobiraUeOpen = false;
		m_OnTobiraUeClose = false;
		m_OnOpenUe = false;
		m_OnTobiraShitaOpen = false;
		m_OnTobiraShitaClose = false;
		m_OnOpenShita = false;
	}

	/// <summary>
	/// Clearing the flags stops any running swing, and both doors go straight back to their Awake
	/// poses.
	/// </summary>
	void SetInitProc()
	{
		InitProc();

		// 扉
		m_TobiraUeObj.transform.localPosition = m_TobiraUePosBK;
		m_TobiraUeObj.transform.localRotation = m_TobiraUeRotationBK;
		m_TobiraShitaObj.transform.localPosition = m_TobiraShitaPosBK;
		m_TobiraShitaObj.transform.localRotation = m_TobiraShitaRotationBK;
	}


	//-------------------------------------------------
	// 更新
	//-------------------------------------------------
	void Update()
	{
		// 上の扉
		if (m_OnTobiraUeOpen == true)
		{
			m_UeTimer += Time.deltaTime;
			// Swings at 130 * 1.5 = 195 degrees per second about -up through the hinge object, so
			// a full 0.5 s opening gives about 97 degrees.
			m_TobiraUeObj.transform.RotateAround(m_TobiraUeGridObj.transform.localPosition, -this.transform.up, 130.0f * Time.deltaTime * 1.5f);

			if (m_UeTimer >= m_UeEndTime)
			{
				m_OnTobiraUeOpen = false;
			}
		}

		if (m_OnTobiraUeClose == true)
		{
			m_UeTimer += Time.deltaTime;
			m_TobiraUeObj.transform.RotateAround(m_TobiraUeGridObj.transform.localPosition, -this.transform.up, -130.0f * Time.deltaTime * 1.5f);

			if (m_UeTimer >= m_UeEndTime)
			{
				m_OnTobiraUeClose = false;

				// When a close ends, the door snaps back to its Awake pose, so it is exactly shut
				// whatever frame overshoot the swing had.
				m_TobiraUeObj.transform.localPosition = m_TobiraUePosBK;
				m_TobiraUeObj.transform.localRotation = m_TobiraUeRotationBK;
			}
		}

		// 下の扉
		if (m_OnTobiraShitaOpen == true)
		{
			// The lower door repeats the upper door's logic with its own timer, so both can move
			// at the same time without affecting each other.
			m_ShitaTimer += Time.deltaTime;
			m_TobiraShitaObj.transform.RotateAround(m_TobiraShitaGridObj.transform.localPosition, -this.transform.up, 130.0f * Time.deltaTime * 1.5f);

			if (m_ShitaTimer >= m_ShitaEndTime)
			{
				m_OnTobiraShitaOpen = false;
			}
		}

		if (m_OnTobiraShitaClose == true)
		{
			m_ShitaTimer += Time.deltaTime;
			m_TobiraShitaObj.transform.RotateAround(m_TobiraShitaGridObj.transform.localPosition, -this.transform.up, -130.0f * Time.deltaTime * 1.5f);

			if (m_ShitaTimer >= m_ShitaEndTime)
			{
				m_OnTobiraShitaClose = false;

				m_TobiraShitaObj.transform.localPosition = m_TobiraShitaPosBK;
				m_TobiraShitaObj.transform.localRotation = m_TobiraShitaRotationBK;
			}
		}
	}


	//-------------------------------------------------
	// 上扉を開く
	//-------------------------------------------------
	void OpenTobiraUe()
	{
		// If the door is already open, the call is ignored: no sound plays and any running swing
		// continues.
		if (m_OnOpenUe == true)
		{
			return;
		}

		m_OnOpenUe = true;

		// SE
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHirakidoSound");

		// Reversing a close: the door opens for as long as the close has run. Example: closing for
		// 0.3 s and then reopening runs 0.3 s at the same speed, returning the door to the angle
		// it had when the close began.
		if (m_OnTobiraUeClose == true)
		{
			m_OnTobiraUeClose = false;
			m_UeEndTime = m_UeTimer;
		}
		else
		{
			m_UeEndTime = 0.5f;
		}

		m_UeTimer = 0.0f;
		m_OnTobiraUeOpen = true;
	}


	//-------------------------------------------------
	// 上扉を閉める
	//-------------------------------------------------
	void CloseTobiraUe()
	{
		if (m_OnOpenUe == false)
		{
			return;
		}

		m_OnOpenUe = false;

		// SE
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHirakidoSound");

		// Reversing an opening: the door closes for the time already opened, then the end snap
		// restores the exact Awake pose.
		if (m_OnTobiraUeOpen == true)
		{
			m_OnTobiraUeOpen = false;
			m_UeEndTime = m_UeTimer;
		}
		else
		{
			m_UeEndTime = 0.5f;
		}

		m_UeTimer = 0.0f;
		m_OnTobiraUeClose = true;
	}


	//-------------------------------------------------
	// 下扉を開く
	//-------------------------------------------------
	void OpenTobiraShita()
	{
		if (m_OnOpenShita == true)
		{
			return;
		}

		m_OnOpenShita = true;

		// SE
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHirakidoSound");

		if (m_OnTobiraShitaClose == true)
		{
			m_OnTobiraShitaClose = false;
			m_ShitaEndTime = m_ShitaTimer;
		}
		else
		{
			m_ShitaEndTime = 0.5f;
		}

		m_ShitaTimer = 0.0f;
		m_OnTobiraShitaOpen = true;
	}


	//-------------------------------------------------
	// 下扉を閉める
	//-------------------------------------------------
	void CloseTobiraShita()
	{
		if (m_OnOpenShita == false)
		{
			return;
		}

		m_OnOpenShita = false;

		// SE
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHirakidoSound");

		if (m_OnTobiraShitaOpen == true)
		{
			m_OnTobiraShitaOpen = false;
			m_ShitaEndTime = m_ShitaTimer;
		}
		else
		{
			m_ShitaEndTime = 0.5f;
		}

		m_ShitaTimer = 0.0f;
		m_OnTobiraShitaClose = true;
	}
}
