/*
 * Sets coaster 4, index 3 of ScreenCoaster's answers, before base Start.
 */
using UnityEngine;

// コースター4
public class Screen674 : ScreenCoaster
{
	protected override void Start()
	{
		m_CoasterNo	= 4;

		base.Start();
	}
}
