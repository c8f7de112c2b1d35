/*
 * Holds a camera position, Euler rotation and field of view, plus a second FOV value,
 * camera919FOV. The three-argument constructor leaves camera919FOV at 0, and the empty constructor
 * leaves every field at its default.
 */
using UnityEngine;

public class ScreenCameraInfo
{
	public Vector3 cameraPos;
	public Vector3 cameraRotate;
	public float cameraFOV;
	public float camera919FOV;

	public ScreenCameraInfo(Vector3 _cameraPos, Vector3 _cameraRotate, float _cameraFOV, float _camera919FOV)
	{
		cameraPos			= _cameraPos;
		cameraRotate		= _cameraRotate;
		cameraFOV			= _cameraFOV;
		camera919FOV		= _camera919FOV;
	}

    public ScreenCameraInfo(Vector3 _cameraPos, Vector3 _cameraRotate, float _cameraFOV)
    {
        cameraPos = _cameraPos;
        cameraRotate = _cameraRotate;
        cameraFOV = _cameraFOV;
    }


    public ScreenCameraInfo()
    {
    }
}
