/// <summary>
/// PlayerPrefs keys.
/// </summary>
public static class GameEnums
{
	/// <summary>
	/// Each value equals its constant's name, so the code and the saved data spell the key alike.
	/// </summary>
	public const string fbBtnClicked = "fbBtnClicked";
	public const string boat3Value = "boat3Value";
	public const string boat5Value = "boat5Value";
	public const string boat7Value = "boat7Value";
	public const string boat10Value = "boat10Value";
}
