/*
 * Handles pause-menu buttons by their string name, playing a sound and restoring normal time speed
 * before reloading the scene named by GameManager, loading GameUI, or resuming play; unmatched
 * names only play the sound.
 */
using UnityEngine;
public class PausePage : MonoBehaviour
{
	public void OnClickComplete(string _click)
	{
		SoundHandler.Instance.playSound(4f);
		switch (_click) {
		case "BTN_RESTART":
			// Time.timeScale is global and survives scene loads, so it is reset before loading.
			Time.timeScale = 1f;
			string GameScene = GameManager.Instance.GoToScene;
			Application.LoadLevel ("" +GameScene);
			Debug.Log ( "BTN_RESTART" );
			break;
		case "BTN_HOME":
			Time.timeScale = 1f;
			Debug.Log ( "BTN_HOME" );
			Application.LoadLevel ("GameUI");
			break;
		case "BTN_RESUME":

			Time.timeScale = 1f;
			// Resume shows panel 0 and hides panels 1–3, so _UIPanel needs at least four entries.
			InGameHandler.Instance._UIPanel [0].gameObject.SetActive (true);
			InGameHandler.Instance._UIPanel [1].gameObject.SetActive (false);
			InGameHandler.Instance._UIPanel [2].gameObject.SetActive (false);
			InGameHandler.Instance._UIPanel [3].gameObject.SetActive (false);
			InGameHandler.Instance.PlayareaControls.transform.position=InGameHandler.Instance.PlayAreaControlsInitialPos;
			Debug.Log("cartiltControls Pos::"+InGameHandler.Instance.PlayareaControls.transform.position);
			Debug.Log ("BTN_RESUME");
				GameStates.SetCurrentStateTO (GAME_STATE.INGAME);


			break;

		}
	}
}
