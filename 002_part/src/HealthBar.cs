using UnityEngine;

/// <summary>
/// Answers the pre-fail prompt (_UIPanel[4]) that shows when the jet ski's health runs out.
/// </summary>
public class HealthBar : MonoBehaviour
{
	private static HealthBar _instance = null;

	public GameObject JetSkiPlayer;

	public static HealthBar Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(HealthBar)) as HealthBar;
			}
			return _instance;
		}
	}

	/// <summary>
	/// Continue: closes the prompt and returns to the HUD.
	/// </summary>
	public void PlayAgain()
	{
		InGameHandler.Instance._UIPanel[4].gameObject.SetActive(false);
		InGameHandler.Instance._UIPanel[0].gameObject.SetActive(true);
		GameStates.SetCurrentStateTO(GAME_STATE.INGAME);
	}

	public void ShowLevelFail()
	{
		GameStates.SetCurrentStateTO(GAME_STATE.LEVEL_FAIL);
		InGameHandler.Instance.SetToiTweenEffectForGameover();
	}
}
