/*
 * Sets the Meron drink and its pour object, then runs base Start.
 */
using UnityEngine;

// メロンをそそぐ
public class Screen616 : ScreenSosoguDrink
{
	protected override void Start()
	{
		m_DrinkType		= Const.DrinkType.Meron;
		m_SosoguObjName	= "drink_sosogu_meron";

		base.Start();
	}
}
