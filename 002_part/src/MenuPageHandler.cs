using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The main menu's buttons.
/// </summary>
public class MenuPageHandler : MonoBehaviour
{
	private static MenuPageHandler _instance = null;

	public Button[] BTN_MENU;
	// Where the buttons stop when they slide in.
	public float buttonsY = -250;

	public static MenuPageHandler Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(MenuPageHandler)) as MenuPageHandler;
			}
			return _instance;
		}
	}

	/// <summary>
	/// Slides the menu buttons in, one after another.
	/// </summary>
	public void SetToiTweenEffect()
	{
		for (int i = 0; i < BTN_MENU.Length; i++)
		{
			iTween.MoveTo(BTN_MENU[i].gameObject, iTween.Hash("y", buttonsY, "time", 0.5, "delay", 0.2 + 0.1 * i));
		}
	}
}
