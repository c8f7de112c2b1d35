/*
 * Sets the Grape drink and its pour object, then runs base Start.
 */
using UnityEngine;

// ぶどうをそそぐ
public class Screen618 : ScreenSosoguDrink
{
	protected override void Start()
	{
		m_DrinkType		= Const.DrinkType.Grape;
		m_SosoguObjName	= "drink_sosogu_grape";

		base.Start();
	}
}
