/*
 * Sets coaster 3, index 2 of ScreenCoaster's answers, before base Start.
 */
using UnityEngine;

// コースター3
public class Screen673 : ScreenCoaster
{
	protected override void Start()
	{
		m_CoasterNo	= 3;

		base.Start();
	}
}
