/*
 * Sets the Ichigo drink and its pour object, then runs base Start.
 */
using UnityEngine;

// イチゴをそそぐ
public class Screen614 : ScreenSosoguDrink
{
	protected override void Start()
	{
		m_DrinkType		= Const.DrinkType.Ichigo;
		m_SosoguObjName	= "drink_sosogu_ichigo";

		base.Start();
	}
}
