/*
 * Sets the milk drink and its pour object, then runs base Start.
 */
using UnityEngine;

// ミルクをそそぐ
public class Screen613 : ScreenSosoguDrink
{
	protected override void Start()
	{
		m_DrinkType		= Const.DrinkType.Milk;
		m_SosoguObjName	= "drink_sosogu_milk";

		base.Start();
	}
}
