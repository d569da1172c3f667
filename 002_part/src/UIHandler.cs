using UnityEngine;

/// <summary>
/// The main menu's screens and popups, each a UISubObject with an ID.
/// </summary>
public class UIHandler : MonoBehaviour
{
	private static UIHandler _instance = null;

	public UISubObject[] _UISubObject;

	public static UIHandler Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(UIHandler)) as UIHandler;
			}
			return _instance;
		}
	}

	/// <summary>
	/// Shows only the entries whose ID equals _currentID and hides the rest.
	/// </summary>
	public void RequestToEnableObject(int _currentID)
	{
		foreach (UISubObject _sub in _UISubObject)
		{
			_sub._object.SetActive(_sub.ID == _currentID);
		}
	}
}
