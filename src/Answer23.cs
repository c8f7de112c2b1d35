/*
 * Moves the clock's three hands for the answer display and returns them afterwards.
 * BackUpGameObjectState finds the hands under the RoomController and saves each one's local
 * position and rotation. SetObjectState sets the page 2 pose, and RestoreGameObject copies the
 * saved values back. The objects are found only in the backup, so it must run before the other two
 * methods.
 */
using UnityEngine;

public class Answer23 : AnswerBase 
{
	private GameObject m_TokeiHariLObj	= null;		//時計ハリL
	private GameObject m_TokeiHariMObj	= null;		//時計ハリM
	private GameObject m_TokeiHariSObj	= null;		//時計ハリS
	
	private Vector3 m_TokeiHariLPosBK;				//位置座標
	private Vector3 m_TokeiHariMPosBK;				//位置座標
	private Vector3 m_TokeiHariSPosBK;				//位置座標
	
	/// <summary>
	/// These are stored as Quaternions and written back unchanged, so the restore matches the saved
	/// rotation exactly.
	/// </summary>
	private Quaternion m_TokeiHariLRotateBK;			//回転座標
	private Quaternion m_TokeiHariMRotateBK;			//回転座標
	private Quaternion m_TokeiHariSRotateBK;			//回転座標

	override protected void BackUpGameObjectState()
	{
		GameObject roomController = GameObject.FindWithTag( "RoomController" ).gameObject;
		m_TokeiHariLObj = roomController.transform.Find( "GRP_tokei/GRP_tokei_mojiban/tokei_hari_L" ).gameObject;
		m_TokeiHariMObj = roomController.transform.Find( "GRP_tokei/GRP_tokei_mojiban/tokei_hari_M" ).gameObject;
		m_TokeiHariSObj = roomController.transform.Find( "GRP_tokei/GRP_tokei_mojiban/tokei_hari_S" ).gameObject;
		
		m_TokeiHariLPosBK = m_TokeiHariLObj.transform.localPosition;
		m_TokeiHariMPosBK = m_TokeiHariMObj.transform.localPosition;
		m_TokeiHariSPosBK = m_TokeiHariSObj.transform.localPosition;
		

		m_TokeiHariLRotateBK = m_TokeiHariLObj.transform.localRotation;
		m_TokeiHariMRotateBK = m_TokeiHariMObj.transform.localRotation;
		m_TokeiHariSRotateBK = m_TokeiHariSObj.transform.localRotation;
	}

	override protected void SetObjectState()
	{
		int pageNo = m_PageNo + 1;

		switch( pageNo )
		{
			// Page 1 (m_PageNo 0) keeps the hands as saved, page 2 (m_PageNo 1) sets all three,
			// and other pages do nothing.
			case 1:
				break;
			
			case 2:
				// Going back from page 2 to page 1 does not undo this pose, since the page 1 case
				// writes nothing; only RestoreGameObject brings back the saved values.
				m_TokeiHariLObj.transform.localPosition = new Vector3( -0.005f, 0.000f, 0.0085f );
				m_TokeiHariLObj.transform.localRotation = Quaternion.Euler( new Vector3( 0.0f, -90.0f, 90.0f ) );
				
				m_TokeiHariMObj.transform.localPosition = new Vector3( 0.0045f, 0.0026f, 0.0089f );
				m_TokeiHariMObj.transform.localRotation = Quaternion.Euler( new Vector3( -30.0f, 90.0f, -90.0f ) );
				
				m_TokeiHariSObj.transform.localPosition = new Vector3( 0.0026f, -0.0045f, 0.0093f );
				m_TokeiHariSObj.transform.localRotation = Quaternion.Euler( new Vector3( 60.0f, 90.0f, -90.0f ) );
				break;
				
			default:
				break;
		}
	}

	override protected void RestoreGameObject()
	{
		m_TokeiHariLObj.transform.localPosition = m_TokeiHariLPosBK;
		m_TokeiHariMObj.transform.localPosition = m_TokeiHariMPosBK;
		m_TokeiHariSObj.transform.localPosition = m_TokeiHariSPosBK;
		m_TokeiHariLObj.transform.localRotation = m_TokeiHariLRotateBK;
		m_TokeiHariMObj.transform.localRotation = m_TokeiHariMRotateBK;
		m_TokeiHariSObj.transform.localRotation = m_TokeiHariSRotateBK;
	}
}
