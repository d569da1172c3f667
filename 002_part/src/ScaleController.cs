using UnityEngine;

/// <summary>
/// The GUI is laid out for 1280 x 720 and scaled to the screen.
/// </summary>
public static class ScaleController
{
	public static void setGUIScale()
	{
		GUI.matrix = Matrix4x4.Scale(new Vector3(Screen.width / 1280f, Screen.height / 720f, 1f));
	}
}
