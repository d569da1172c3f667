using UnityEngine;

/// <summary>
/// The accelerator control; Speed is the jet ski's throttle.
/// </summary>
public class OnPointerClick : MonoBehaviour
{
	private static OnPointerClick _instance = null;

	public float Speed;

	public static OnPointerClick Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(OnPointerClick)) as OnPointerClick;
			}
			return _instance;
		}
	}
}
