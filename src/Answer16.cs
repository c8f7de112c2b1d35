/*
 * Shows the bird on answer page 1 and hides it on page 2, using RoomController messages;
 * RestoreGameObject hides it whichever page was shown last.
 */
using UnityEngine;

public class Answer16 : AnswerBase 
{

	
	override protected void BackUpGameObjectState()
	{
		
	}

	override protected void SetObjectState()
	{
		int pageNo = m_PageNo + 1;

		switch( pageNo )
		{
			case 1:
				GameObject.FindWithTag( "RoomController" ).SendMessage( "DispBird" );
				break;
			case 2:
				GameObject.FindWithTag( "RoomController" ).SendMessage( "UnDispBird" );
				break;
				
			default:
				break;
		}
	}

	override protected void RestoreGameObject()
	{
		GameObject.FindWithTag( "RoomController" ).SendMessage( "UnDispBird" );
	}
}
