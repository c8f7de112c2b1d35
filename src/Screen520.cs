/*
 * On start, asks RoomController to remove the tea steam effect.
 */
using UnityEngine;

public class Screen520 : MonoBehaviour {

	void Start()
	{
		GameObject.FindWithTag( "RoomController" ).SendMessage( "DeleteEffTeaSteam" );
	}
}
