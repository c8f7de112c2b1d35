/*
 * Poses the two drawer pieces of the chest for the answer display and puts them back afterwards.
 * BackUpGameObjectState finds both pieces under the RoomController and saves their local position
 * and rotation. SetObjectState poses them for page 1, and RestoreGameObject writes the saved
 * values back. The backup must run first, because the other two methods use the objects it finds.
 */
using UnityEngine;

public class Answer14 : AnswerBase 
{
	private GameObject m_TanaBHirakiLObj	= null;		//タンス引き出し左
	private GameObject m_TanaBHirakiRObj	= null;		//タンス引き出し右

	private Vector3 m_TanaBHirakiLPosBK;				//位置座標
	private Vector3 m_TanaBHirakiLRotateBK;				//回転座標
	private Vector3 m_TanaBHirakiRPosBK;				//位置座標
	private Vector3 m_TanaBHirakiRRotateBK;				//回転座標


	override protected void BackUpGameObjectState()
	{
		GameObject roomController = GameObject.FindWithTag( "RoomController" ).gameObject;
		m_TanaBHirakiLObj = roomController.transform.Find( "GRP_tana_b/tana_b_hiraki_L" ).gameObject;
		m_TanaBHirakiRObj = roomController.transform.Find( "GRP_tana_b/tana_b_hiraki_R" ).gameObject;

		m_TanaBHirakiLPosBK = m_TanaBHirakiLObj.transform.localPosition;
		// The rotation is saved as Euler angles and rebuilt with Quaternion.Euler in
		// RestoreGameObject, which gives the same orientation.
		m_TanaBHirakiLRotateBK = m_TanaBHirakiLObj.transform.localRotation.eulerAngles;
		m_TanaBHirakiRPosBK = m_TanaBHirakiRObj.transform.localPosition;
		m_TanaBHirakiRRotateBK = m_TanaBHirakiRObj.transform.localRotation.eulerAngles;
	}

	override protected void SetObjectState()
	{
		// m_PageNo counts from zero, so m_PageNo 0 is page 1; any other page leaves the drawers
		// where they are.
		int pageNo = m_PageNo + 1;

		switch( pageNo )
		{
			case 1:
				//上段タンス引き出し左
				m_TanaBHirakiLObj.transform.localPosition = new Vector3( -6.3585f, 0.3712f, 1.2163f );
				m_TanaBHirakiLObj.transform.localRotation = Quaternion.Euler( new Vector3( 90.0f, 0.0f, 80.717f ) );

				//上段タンス引き出し右
				m_TanaBHirakiRObj.transform.localPosition = new Vector3( -6.3592f, 0.3712f, 2.3156f );
				m_TanaBHirakiRObj.transform.localRotation = Quaternion.Euler( new Vector3( -90.0f, 0.0f, -99.283f ) );
				
				break;
				
			default:
				break;
		}
	}

	override protected void RestoreGameObject()
	{
		m_TanaBHirakiLObj.transform.localPosition = m_TanaBHirakiLPosBK;
		m_TanaBHirakiLObj.transform.localRotation = Quaternion.Euler( m_TanaBHirakiLRotateBK );
		m_TanaBHirakiRObj.transform.localPosition = m_TanaBHirakiRPosBK;
		m_TanaBHirakiRObj.transform.localRotation = Quaternion.Euler( m_TanaBHirakiRRotateBK );
	}
}
