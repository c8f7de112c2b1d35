/*
 * Sets the coffee drink and its pour object, then runs base Start.
 */
using UnityEngine;

// コーヒーをそそぐ
public class Screen615 : ScreenSosoguDrink
{
	protected override void Start()
	{
		m_DrinkType		= Const.DrinkType.Coffee;
		m_SosoguObjName	= "drink_sosogu_coffee";

		base.Start();
	}
}
