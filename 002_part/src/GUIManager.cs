/*
 * Each GUI pass scales the GUI, then draws the current game state's delegate, disabling its
 * controls while the exit popup flag is set and drawing the popup after.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour
{
    #region Private Variables
    bool exitpopupflag = false;
    #endregion

    private void PopUp_Exit()
    {
        Debug.Log("PopUp_Exit");
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
        }
    }

    void OnGUI()
    {
        ScaleController.setGUIScale();
        if (exitpopupflag)
            GUI.enabled = false;

        if (GameStates._currentState != null)
        {
            GameStates._currentState();
        }
        if (exitpopupflag)
        {
            // Re-enabling before the popup keeps it clickable while the state beneath stays
            // disabled.
            GUI.enabled = true;
            PopUp_Exit();
        }
    }
}
