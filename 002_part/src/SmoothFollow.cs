using UnityEngine;

/// <summary>
/// On the camera: keeps it distance behind its target and height above it, facing the target's
/// heading.
/// </summary>
public class SmoothFollow : MonoBehaviour
{
	private static SmoothFollow _instance = null;

	public Transform target;
	public float distance = 10.0f;
	public float height = 3.0f;

	public static SmoothFollow Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(SmoothFollow)) as SmoothFollow;
			}
			return _instance;
		}
	}

	void LateUpdate()
	{
		if (!target)
			return;
		Quaternion heading = Quaternion.Euler(0, target.eulerAngles.y, 0);
		transform.position = target.position + heading * Vector3.back * distance + Vector3.up * height;
		transform.rotation = heading;
	}
}
