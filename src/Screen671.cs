/*
 * Sets coaster 1, index 0 of ScreenCoaster's answers, before base Start.
 */
using UnityEngine;

// コースター1
public class Screen671 : ScreenCoaster
{
	protected override void Start()
	{
		m_CoasterNo	= 1;

		base.Start();
	}
}
