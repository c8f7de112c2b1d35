/*
 * Sets coaster 2, index 1 of ScreenCoaster's answers, before base Start.
 */
using UnityEngine;

// コースター2
public class Screen672 : ScreenCoaster
{
	protected override void Start()
	{
		m_CoasterNo	= 2;

		base.Start();
	}
}
