using UnityEngine;

/// <summary>
/// Screen shape checks from Screen.width and height: the 9:19 phones that camera919FOV is for,
/// and the 3:4 tablets.
/// </summary>
public class GetAspect
{
	/// <summary>
	/// True for screens narrower than 9:16.
	/// </summary>
	public bool CheckAspect919()
	{
		return Screen.width * 16 < Screen.height * 9;
	}

	/// <summary>
	/// True for screens as wide as 3:4 or wider.
	/// </summary>
	public bool CheckAspect34()
	{
		return Screen.width * 4 >= Screen.height * 3;
	}
}
