/*
 * Moves a physics body by device tilt or touch, depending on a control scheme saved in player
 * preferences. Start reads that scheme once and runs the matching calibration: CalibrateGyro fills
 * the static calibrationMatrix, and CalibrateTouch fills screen_zero. FixedUpdate reads that state
 * every physics step, so calibration has to happen before the first step. After applying input, it
 * pushes the body back when it passes ±9.5 on x or z, then hard-clamps its position to the ±9
 * boundaries.
 */
using System;
using UnityEngine;
using UnityScript;

[Serializable]
public class movement_player01 : MonoBehaviour
{
	private int gyroSpeed;

	private float deadZoneMin;

	private int touchSpeed;

	private int screen_x;

	private int screen_y;

	private Vector2 screen_zero;

	private int controlType;

	private int leftBoundary;

	private int rightBoundary;

	private int topBoundary;

	private int bottomBoundary;

	[NonSerialized]
	public static Matrix4x4 calibrationMatrix;

	public movement_player01()
	{
		gyroSpeed = 100;
		deadZoneMin = 0.2f;
		touchSpeed = 100;
		leftBoundary = -9;
		rightBoundary = 9;
		topBoundary = 9;
		bottomBoundary = -9;
	}

	public virtual void Start()
	{
		// Scheme 1 means tilt and scheme 0 means touch; any other value skips both calibration and
		// input.
		controlType = PlayerPrefs.GetInt("Control Scheme");
		if (controlType == 1)
		{
			CalibrateGyro();
		}
		if (controlType == 0)
		{
			CalibrateTouch();
		}
	}

	public static void CalibrateGyro()
	{
		Vector3 acceleration = Input.acceleration;
		// The inverse of this rotation maps the tilt held at calibration back onto (0,0,-1), so
		// that pose reads as level.
		Quaternion rotation = Quaternion.FromToRotation(new Vector3(0f, 0f, -1f), acceleration);
		calibrationMatrix = Matrix4x4.TRS(Vector3.zero, rotation, new Vector3(1f, 1f, 1f)).inverse;
	}

	public virtual Vector3 FixAcceleration(Vector3 accelerator)
	{
		return calibrationMatrix.MultiplyVector(accelerator);
	}

	public virtual void CalibrateTouch()
	{
		screen_x = Screen.width / 2;
		screen_y = Screen.height / 2;
		screen_zero = new Vector2(screen_x, screen_y);
	}

	public virtual void FixedUpdate()
	{
		if (Time.timeScale > 0)
		{
			if (controlType == 1)
			{
				Vector3 acceleration = Input.acceleration;
				Vector3 fixedAcceleration = FixAcceleration(acceleration);
				// Each axis is clamped to ±0.5 and then doubled, giving ±1. For example, y of 0.3
				// becomes 0.6, and y of 0.9 becomes 1.
				Vector3 tilt = new Vector3(Mathf.Clamp(fixedAcceleration.y, -0.5f, 0.5f) * 2, Mathf.Clamp(-fixedAcceleration.x, -0.5f, 0.5f) * 2, 0);
				// The dead zone is tested on the unclamped values: force applies once x or y
				// exceeds 0.2 in magnitude.
				if (fixedAcceleration.y < -deadZoneMin || fixedAcceleration.y > deadZoneMin || fixedAcceleration.x < -deadZoneMin || fixedAcceleration.x > deadZoneMin)
				{
					// Lerp(0, v, 0.8) equals 0.8v, so each axis gets at most 0.8 × 100 = 80.
					GetComponent<Rigidbody>().AddForce(new Vector3(Mathf.Lerp(0, -tilt.y, 0.8f), 0, Mathf.Lerp(0, tilt.x, 0.8f)) * gyroSpeed, ForceMode.Acceleration);
				}
			}
			if (controlType == 0 && Input.touchCount > 0)
			{
				// Normalizing makes the force independent of how far the touch is from the screen
				// centre.
				Vector2 touchDirection = Input.GetTouch(0).position - screen_zero;
				touchDirection.Normalize();
				GetComponent<Rigidbody>().AddForce(new Vector3(touchDirection.x, 0, touchDirection.y) * touchSpeed, ForceMode.Acceleration);
			}
			if (!(transform.position.x >= -9.5f))
			{
				GetComponent<Rigidbody>().AddForce(new Vector3(1, 0, 0) * 150, ForceMode.Acceleration);
			}
			if (!(transform.position.x <= 9.5f))
			{
				GetComponent<Rigidbody>().AddForce(new Vector3(-1, 0, 0) * 150, ForceMode.Acceleration);
			}
			if (!(transform.position.z >= -9.5f))
			{
				GetComponent<Rigidbody>().AddForce(new Vector3(0, 0, 1) * 150, ForceMode.Acceleration);
			}
			if (!(transform.position.z <= 9.5f))
			{
				GetComponent<Rigidbody>().AddForce(new Vector3(0, 0, -1) * 150, ForceMode.Acceleration);
			}
		}
		// This runs even when timeScale is 0. It clamps x and z to ±9 and leaves y untouched.
		if (!(transform.position.x >= leftBoundary))
		{
			Vector3 position = transform.position;
			position.x = leftBoundary;
			transform.position = position;
		}
		if (!(transform.position.x <= rightBoundary))
		{
			Vector3 position = transform.position;
			position.x = rightBoundary;
			transform.position = position;
		}
		if (!(transform.position.z >= bottomBoundary))
		{
			Vector3 position = transform.position;
			position.z = bottomBoundary;
			transform.position = position;
		}
		if (!(transform.position.z <= topBoundary))
		{
			Vector3 position = transform.position;
			position.z = topBoundary;
			transform.position = position;
		}
	}

	public virtual void Main()
	{
	}
}
