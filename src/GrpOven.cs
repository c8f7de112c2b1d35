/*
 * Controls an oven: a hinged door that can reverse mid-swing, four dials, a light, and three bread
 * objects whose visibility follows saved event and item flags. Awake records the door and dial
 * starting poses and switches the light off. SetInitProc restores those poses and picks what to
 * show from ApplicationController.eventInfo and itemInfo. OpenTobira and CloseTobira flip m_OnOpen
 * at once and start a timed swing that Update runs, sharing m_Timer and m_EndTime. BakePan swaps
 * the raw bread for the baked bread and saves item progress.
 */
using UnityEngine;

public class GrpOven : MonoBehaviour
{
	// 扉
	GameObject m_TobiraObj;
	GameObject m_TobiraGridObj;
	Vector3 m_TobiraPosBK;
	Quaternion m_TobiraRotationBK;

	// ダイアル
	GameObject[] m_DialObj = new GameObject[4];
	/// <summary>
	/// Starting rotations of the four dials, filled in Awake in the same order as m_DialObj.
	/// </summary>
	Quaternion[] m_DialRotateBK = new Quaternion[4];

	// セットアイテム
	GameObject m_SetItemYakumaePanObj;

	// 焼き前パン
	GameObject m_YakumaePanObj;

	// 焼けたパン
	GameObject m_YaketaPanObj;

	// オーブンPointLight
	GameObject m_OvenPointLightObj;

	/// <summary>
	/// m_OnTobiraOpen and m_OnTobiraClose mark a swing in progress, and each start method clears
	/// the other, so at most one is set. m_OnOpen is the logical open state, switched as soon as a
	/// call is accepted.
	/// </summary>
	bool m_OnTobiraOpen;
	bool m_OnTobiraClose;
	float m_Timer;
	/// <summary>
	/// Length of the current swing: 0.5 seconds from rest, or the elapsed time of the interrupted
	/// swing when reversing.
	/// </summary>
	float m_EndTime;
	bool m_OnOpen;


	//-------------------------------------------------
	// 初期化処理
	//-------------------------------------------------
	void Awake()
	{
		// 扉
		m_TobiraObj = this.gameObject.transform.Find("oven_a_tobira_naka").gameObject;
		m_TobiraGridObj = this.gameObject.transform.Find("oven_a_tobira_naka_GRID").gameObject;
		m_TobiraPosBK = m_TobiraObj.transform.localPosition;
		m_TobiraRotationBK = m_TobiraObj.transform.localRotation;

		// セットアイテム
		m_SetItemYakumaePanObj = this.gameObject.transform.Find("set_item_yakumae_pan").gameObject;

		// 焼き前パン
		m_YakumaePanObj = this.gameObject.transform.Find("yakumae_pan").gameObject;

		// 焼けたパン
		m_YaketaPanObj = this.gameObject.transform.Find("yaketa_pan").gameObject;

		// オーブンPointLight
		m_OvenPointLightObj = this.gameObject.transform.Find("oven_light").gameObject;
		// The light starts off; SetInitProc leaves it alone, and SetActiveOvenPointLight switches
		// it.
		m_OvenPointLightObj.SetActive(false);

		// ダイアル
		m_DialObj[0] = this.gameObject.transform.Find("oven_a_dial_naka_1").gameObject;
		m_DialObj[1] = this.gameObject.transform.Find("oven_a_dial_naka_2").gameObject;
		m_DialObj[2] = this.gameObject.transform.Find("oven_a_dial_naka_3").gameObject;
		m_DialObj[3] = this.gameObject.transform.Find("oven_a_dial_naka_4").gameObject;
		for (int i=0; i<m_DialObj.Length; i++)
		{
			m_DialRotateBK[i] = m_DialObj[i].transform.localRotation;
		}

		InitProc();
	}

	void InitProc()
	{
		m_OnTobiraOpen = false;
		m_OnTobiraClose = false;
		m_OnOpen = false;
	}

	void SetInitProc()
	{
		InitProc();

		// 扉
		m_TobiraObj.transform.localPosition = m_TobiraPosBK;
		m_TobiraObj.transform.localRotation = m_TobiraRotationBK;

		// 焼き前パン
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE46] == Const.EventInfo.OFF)
		{
			m_YakumaePanObj.SetActive(true);
		}
		else
		{
			m_YakumaePanObj.SetActive(false);
		}

		// セットアイテム
		if (ApplicationController.itemInfo[Const.Item.PAN_YAKUMAE] == Const.ItemInfo.PUT_ITEM)
		{
			m_SetItemYakumaePanObj.SetActive(true);
		}
		else
		{
			m_SetItemYakumaePanObj.SetActive(false);
		}

		// 焼けたパン
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE46] == Const.EventInfo.ON && 
			ApplicationController.itemInfo[Const.Item.PAN1] == Const.ItemInfo.NO_ITEM)
		{
			// The baked bread shows only when the SHIKAKE46 event is ON and PAN1 is still NO_ITEM;
			// otherwise it is hidden.
			m_YaketaPanObj.SetActive(true);
		}
		else
		{
			m_YaketaPanObj.SetActive(false);
		}

		// ダイアル
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE45] == Const.EventInfo.OFF)
		{
			for (int i = 0; i < m_DialObj.Length; i++)
			{
				m_DialObj[i].transform.localRotation = m_DialRotateBK[i];
			}
		}
		else
		{
			// Event SHIKAKE45 ON: each dial is set to a fixed rotation instead of its Awake
			// rotation.
			m_DialObj[0].transform.localRotation = Quaternion.Euler(new Vector3(0.0f, -90.0f, 90.0f));
			m_DialObj[1].transform.localRotation = Quaternion.Euler(new Vector3(90.0f, 0.0f, 180.0f));
			m_DialObj[2].transform.localRotation = Quaternion.Euler(new Vector3(45.0f, 90.0f, -90.0f));
			m_DialObj[3].transform.localRotation = Quaternion.Euler(new Vector3(-45.0f, -90.0f, 90.0f));
		}
	}


	//-------------------------------------------------
	// 更新
	//-------------------------------------------------
	void Update()
	{
		if (m_OnTobiraOpen == true)
		{
			m_Timer += Time.deltaTime;
			// Turns at 130 * 1.5 = 195 degrees per second, so a full 0.5 second opening swings
			// about 97 degrees.
			m_TobiraObj.transform.RotateAround(m_TobiraGridObj.transform.localPosition, this.transform.right, 130.0f * Time.deltaTime * 1.5f);

			if (m_Timer >= m_EndTime)
			{
				m_OnTobiraOpen = false;
			}
		}

		if (m_OnTobiraClose == true)
		{
			m_Timer += Time.deltaTime;
			m_TobiraObj.transform.RotateAround(m_TobiraGridObj.transform.localPosition, this.transform.right, -130.0f * Time.deltaTime * 1.5f);

			if (m_Timer >= m_EndTime)
			{
				m_OnTobiraClose = false;

				// At the end of a close, the door snaps to its Awake pose so that frame overshoot
				// does not build up over repeated open and close cycles.
				m_TobiraObj.transform.localPosition = m_TobiraPosBK;
				m_TobiraObj.transform.localRotation = m_TobiraRotationBK;
			}
		}
	}


	//-------------------------------------------------
	// 扉を開く
	//-------------------------------------------------
	void OpenTobira()
	{
		if (m_OnOpen == true)
		{
			return;
		}

		m_OnOpen = true;

		// SE
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenOvenSound");

		// Reversing mid-close: the door opens for exactly as long as the close ran, since both
		// swings use the same speed. Example: fully open, then closed for 0.2 s, then reopened;
		// the opening runs 0.2 s, undoing the 39 degrees and ending at the full open angle.
		if (m_OnTobiraClose == true)
		{
			m_OnTobiraClose = false;
			m_EndTime = m_Timer;
		}
		else
		{
			m_EndTime = 0.5f;
		}

		m_Timer = 0.0f;
		m_OnTobiraOpen = true;
	}


	//-------------------------------------------------
	// 扉を閉める
	//-------------------------------------------------
	void CloseTobira()
	{
		if (m_OnOpen == false)
		{
			return;
		}

		m_OnOpen = false;

		// SE
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenOvenSound");

		// Closing mid-open runs back for the time already opened, and the end snap to the Awake
		// pose removes any leftover angle.
		if (m_OnTobiraOpen == true)
		{
			m_OnTobiraOpen = false;
			m_EndTime = m_Timer;
		}
		else
		{
			m_EndTime = 0.5f;
		}

		m_Timer = 0.0f;
		m_OnTobiraClose = true;
	}


	//-------------------------------------------------
	// 焼き前パンをセットする
	//-------------------------------------------------
	void SetYakumaePan()
	{
		m_SetItemYakumaePanObj.SetActive(true);
	}


	//-------------------------------------------------
	// オーブンPointLightのON/OFF
	//-------------------------------------------------
	void SetActiveOvenPointLight(bool _active)
	{
		m_OvenPointLightObj.SetActive(_active);
	}


	//-------------------------------------------------
	// パンを焼く
	//-------------------------------------------------
	void BakePan()
	{
		m_YakumaePanObj.SetActive(false);
		m_SetItemYakumaePanObj.SetActive(false);
		// Marks the raw bread deleted and saves item info at once so the change persists. The
		// SHIKAKE46 and PAN1 flags that SetInitProc reads for the baked bread are not changed
		// here.
		ApplicationController.itemInfo[Const.Item.PAN_YAKUMAE] = Const.ItemInfo.DELETE_ITEM;

		// 焼き前パンの削除状態を保存
		ApplicationController.SaveItemInfoProc();

		m_YaketaPanObj.SetActive(true);
	}


	//-------------------------------------------------
	// パンをもつ
	//-------------------------------------------------
	void GetBakePan()
	{
		m_YaketaPanObj.SetActive(false);
	}
}
