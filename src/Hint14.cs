/*
 * Hint pages that pose the two tana_b_hiraki objects in the GRP_tana_b group under the
 * RoomController. BackUpGameObjectState finds both by path and records their local position and
 * Euler rotation. SetObjectState moves them to fixed poses for page 1 or page 2, and
 * RestoreGameObject writes the recorded values back. BackUp must run before the other two, because
 * it is the only place the object references are set.
 */
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

public class Hint14 : HintBase
{

	/// <summary>
	/// Stays null until BackUpGameObjectState finds it by path under the RoomController.
	/// </summary>
	private GameObject		m_TanaBHirakiLObj;
	private GameObject		m_TanaBHirakiRObj;
	
	/// <summary>
	/// Each object's local position and Euler rotation, captured before any page moves it and
	/// written back by RestoreGameObject.
	/// </summary>
	private Vector3			m_TanaBHirakiLPosBK;
	private Vector3			m_TanaBHirakiLRotateBK;
	private Vector3			m_TanaBHirakiRPosBK;
	private Vector3			m_TanaBHirakiRRotateBK;


    /// <summary>
    ///ゲームオブジェクトの初期状態を保存
    /// </summary>
    override protected void BackUpGameObjectState()
    {
		GameObject tmpRoomCtrlObj = GameObject.FindWithTag("RoomController").gameObject;

		m_TanaBHirakiLObj				= tmpRoomCtrlObj.transform.Find("GRP_tana_b/tana_b_hiraki_L").gameObject;
		m_TanaBHirakiRObj				= tmpRoomCtrlObj.transform.Find("GRP_tana_b/tana_b_hiraki_R").gameObject;

		// Rotation is stored as Euler angles and rebuilt with Quaternion.Euler on restore. This
		// yields the same orientation, even when the angles read back differ from those set in the
		// editor.
		m_TanaBHirakiLPosBK				= m_TanaBHirakiLObj.transform.localPosition;
		m_TanaBHirakiLRotateBK			= m_TanaBHirakiLObj.transform.localRotation.eulerAngles;
		m_TanaBHirakiRPosBK				= m_TanaBHirakiRObj.transform.localPosition;
		m_TanaBHirakiRRotateBK			= m_TanaBHirakiRObj.transform.localRotation.eulerAngles;
	}


    /// <summary>
    /// 指定したページ用にオブジェクトの状態を変更
    /// </summary>
    override protected void SetObjectState()
    {
		// m_PageNo is zero-based. Any page number other than 1 or 2 leaves the objects where the
		// previous page put them.
		switch (m_PageNo + 1)
		{
			case 1:	// 1 / 2（ 触るアイテム ）
				m_TanaBHirakiLObj.transform.localPosition		= new Vector3(-6.5866f, 0.3712f, 1.5106f);
				m_TanaBHirakiLObj.transform.localRotation		= Quaternion.Euler(new Vector3(90f, 0, -180f));
				m_TanaBHirakiRObj.transform.localPosition		= new Vector3(-6.5866f, 0.3712f, 2.022f);
				m_TanaBHirakiRObj.transform.localRotation		= Quaternion.Euler(new Vector3(-90f, 0, 0));
				break;

			case 2:	// 2 / 2（ 触った後 ）
				m_TanaBHirakiLObj.transform.localPosition		= new Vector3(-6.3585f, 0.3712f, 1.2163f);
				m_TanaBHirakiLObj.transform.localRotation		= Quaternion.Euler(new Vector3(90f, 0, 80.717f));
				m_TanaBHirakiRObj.transform.localPosition		= new Vector3(-6.3592f, 0.3712f, 2.3156f);
				m_TanaBHirakiRObj.transform.localRotation		= Quaternion.Euler(new Vector3(-90f, 0, -99.283f));
				break;
        }

    }


    // ゲーム進行用に変更したゲームオブジェクトを戻す
    override protected void RestoreGameObject()
    {
		m_TanaBHirakiLObj.transform.localPosition				= m_TanaBHirakiLPosBK;
		m_TanaBHirakiLObj.transform.localRotation				= Quaternion.Euler(m_TanaBHirakiLRotateBK);
		m_TanaBHirakiRObj.transform.localPosition				= m_TanaBHirakiRPosBK;
		m_TanaBHirakiRObj.transform.localRotation				= Quaternion.Euler(m_TanaBHirakiRRotateBK);
	}
}
