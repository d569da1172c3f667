using UnityEngine;

public enum GAME_STATE
{
	INGAME,
	PAUSE_PAGE,
	LEVEL_COMPLETE,
	LEVEL_FAIL,
	LOADING_PAGE,
	MAIN_MENU
}

/// <summary>
/// The state the game is in, and the GUI that GUIManager draws for it.
/// </summary>
public static class GameStates
{
	public delegate void StateGUI();

	// Called by GUIManager.OnGUI every frame; null until a screen sets it.
	public static StateGUI _currentState;
	public static GAME_STATE currentState = GAME_STATE.MAIN_MENU;

	public static void SetCurrentStateTO(GAME_STATE state)
	{
		Debug.Log("GameState::" + state);
		currentState = state;
	}
}
