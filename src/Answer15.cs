/*
 * Shows the bird through the RoomController when the answer display is set up, and hides it again
 * on restore.
 */
using UnityEngine;

public class Answer15 : AnswerBase 
{
	
	override protected void BackUpGameObjectState()
	{
		GameObject.FindWithTag( "RoomController" ).SendMessage( "DispBird" );
	}

	override protected void SetObjectState()
	{
	}

	override protected void RestoreGameObject()
	{
		GameObject.FindWithTag( "RoomController" ).SendMessage( "UnDispBird" );
	}
}
