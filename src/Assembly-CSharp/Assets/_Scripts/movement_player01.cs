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
		Quaternion quaternion = Quaternion.FromToRotation(new Vector3(0f, 0f, -1f), acceleration);
		calibrationMatrix = Matrix4x4.TRS(Vector3.zero, quaternion, new Vector3(1f, 1f, 1f)).inverse;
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
		int num;
		if (Time.timeScale > 0)
		{
			if (controlType == 1)
			{
				Vector3 acceleration = Input.acceleration;
				Vector3 vector = FixAcceleration(acceleration);
				Vector3 vector2 = new Vector3(Mathf.Clamp(vector.y, -0.5f, 0.5f) * 2, Mathf.Clamp(-vector.x, -0.5f, 0.5f) * 2, 0);
				if (vector.y < (0f - deadZoneMin) || vector.y > deadZoneMin || vector.x < (0f - deadZoneMin) || vector.x > +deadZoneMin)
				{
					GetComponent<Rigidbody>().AddForce(new Vector3(Mathf.Lerp(0, 0f - vector2.y, 0.8f), 0, Mathf.Lerp(0, vector2.x, 0.8f)) * gyroSpeed, ForceMode.Acceleration);
				}
			}
			if (controlType == 0 && Input.touchCount > 0)
			{
				Vector2 vector3 = Input.GetTouch(0).position - screen_zero;
				vector3.Normalize();
				GetComponent<Rigidbody>().AddForce(new Vector3(vector3.x, 0, vector3.y) * touchSpeed, ForceMode.Acceleration);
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
		if (!(transform.position.x >= (float)leftBoundary))
		{
			num = leftBoundary;
			Vector3 vector4 = transform.position;
			vector4.x = num;
			transform.position = vector4;
		}
		if (!(transform.position.x <= (float)rightBoundary))
		{
			num = rightBoundary;
			Vector3 vector6 = transform.position;
			vector6.x = num;
			transform.position = vector6;
		}
		if (!(transform.position.z >= (float)bottomBoundary))
		{
			num = bottomBoundary;
			Vector3 vector8 = transform.position;
			vector8.z = num;
			transform.position = vector8;
		}
		if (!(transform.position.z <= (float)topBoundary))
		{
			num = topBoundary;
			Vector3 vector10 = transform.position;
			vector10.z = num;
			transform.position = vector10;
		}
	}

	public virtual void Main()
	{
	}
}
