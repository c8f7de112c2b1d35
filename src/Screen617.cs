/*
 * Sets the Grapefruit drink and its pour object, then runs base Start.
 */
using UnityEngine;

// グレープフルーツをそそぐ
public class Screen617 : ScreenSosoguDrink
{
	protected override void Start()
	{
		m_DrinkType		= Const.DrinkType.Grapefruit;
		m_SosoguObjName	= "drink_sosogu_grapeFruit";

		base.Start();
	}
}
