/*
 * Boots the City, Forest and Snow play scenes with chosen saved levels and drives InGameHandler,
 * PausePage and the jet-ski objects directly. The tests check the HUD, mission popup, level goals,
 * pause, result buttons, flips, camera presets, tutorial and GUI scaling. In _UIPanel, index 0 is
 * the HUD, 1 the fail panel, 2 pause, 3 level complete and 4 the pre-fail prompt.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Host;

// Issue 3: the in-game screens of City, Forest and Snow.
public class PlayTests
{
	static InGameHandler Game { get { return InGameHandler.Instance; } }

	/// <summary>
	/// The default wait of 0.4 s gives each click's tweens and timed steps room to run.
	/// </summary>
	static void Click(string button, float wait = 0.4f)
	{
		Game.OnClick(button);
		Engine.Run(wait);
	}

	static void Panels(params bool[] shown)
	{
		// Compares only as many panels as flags are given, in _UIPanel order.
		Assert.Equal(shown, Game._UIPanel.Take(shown.Length).Select(p => p.activeSelf));
	}

	[Theory]
	[InlineData("City", 0, "Level 0 : Ride 150 m and make 1 jumps")]
	[InlineData("Forest", 2, "Level 2 : Collect 14 coins")]
	[InlineData("Snow", 53, "Level 53 : Make 11 jumps")]
	public void SceneStartShowsTheHudAndTheMissionFromTheLevelData(string scene, int level, string mission)
	{
		Boot(scene, "LevelNumber" + scene, level);
		Panels(true, false, false, false);
		Assert.Equal(mission, Game.Target.text);
		// The mission popup stays up for about four seconds: it is shown at 3.9 s and hidden by
		// 4.1 s.
		Engine.Run(3.9f);
		Assert.True(Game.Mission.activeSelf);
		Engine.Run(0.2f);
		Assert.False(Game.Mission.activeSelf);
		Assert.True(Game.BTN_SHOW_MISSION.gameObject.activeSelf);
		// The show-mission button is only visible in play, so a pause hides it on the next frame.
		GameStates.SetCurrentStateTO(GAME_STATE.PAUSE_PAGE);
		Engine.Frame();
		Assert.False(Game.BTN_SHOW_MISSION.gameObject.activeSelf);
		GameStates.SetCurrentStateTO(GAME_STATE.INGAME);
		Click("BTN_SHOW_MISSION");
		Assert.True(Game.Mission.activeSelf);
	}

	[Fact]
	public void MeetingTheGoalCompletesTheLevelOnce()
	{
		Boot("City", "LevelNumberCity", 1);
		Get<GameManager>().GoToScene = "City";
		GameObject jetSki = Game.jetSkiCar;
		// z is the distance in metres, and 240 meets the level 1 goal of 240 m with no coins or
		// jumps.
		jetSki.transform.position = new Vector3(0f, 0f, 240f);
		TakeLog();
		Engine.Frame();
		Engine.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("LevelNumberCity"));
		Assert.Equal(GAME_STATE.LEVEL_COMPLETE, GameStates.currentState);
		Panels(false, false, false, true);
		Assert.Equal(SOUND_CLIP.SD_WIN, SoundManager.currentMusicClip);
		Assert.False(jetSki.GetComponent<AudioSource>().isPlaying);
		string log = TakeLog();
		Assert.Contains("Ads: show LEVEL_COMPLETE ad after 2 s", log);
		// The goal stays met across both frames, yet only one completion line may be logged.
		Assert.Single(log.Split('\n'), l => l == "Level Complete");
		Engine.Run(1.5f);
		Near(293f, Game.LevelUpText.transform.position.y);
		Near(4f, Game.TEX_RESULT_BG_COMPLETE.transform.position.x);
		Assert.True(jetSki);
		Engine.Run(0.2f);
		Assert.False(jetSki);
		Assert.DoesNotContain("RateUs", TakeLog());
		Engine.Run(0.35f);
		Assert.Contains("RateUs: check rate 0\nRateUs: check share 0", TakeLog());
		Near(-250.3f, Game.BTN_SHARE_COMPLETE.transform.position.y);
		Assert.Equal("240 m", Game.TEXT_DISTANCE_COMPLETE.text);
		// The level is still 2 here: it advanced once, not on every frame that the goal held.
		Assert.Equal(2, PlayerPrefs.GetInt("LevelNumberCity"));
	}

	public static IEnumerable<object[]> Goals()
	{
		// level, metres, coins, jumps, the delay before the complete panel
		object[][] goals = { new object[] { 1, 240, 0, 0, 0f }, new object[] { 2, 0, 14, 0, 1f }, new object[] { 3, 0, 0, 2, 1.3f },
			new object[] { 4, 270, 13, 0, 1f }, new object[] { 5, 300, 0, 2, 1f } };
		// Crosses each of the three scenes with every goal row, putting the scene name first.
		return new[] { "City", "Forest", "Snow" }.SelectMany(scene => goals.Select(g => new object[] { scene }.Concat(g).ToArray()));
	}

	[Theory]
	[MemberData(nameof(Goals))]
	public void EachGoalTypeCompletesOnlyWhenAllItsTargetsAreMet(string scene, int level, int meters, int coins, int jumps, float delay)
	{
		Boot(scene, "LevelNumber" + scene, level);
		JetSkiHandler jetSki = Get<JetSkiHandler>();
		// Every target but the last one met
		jetSki.transform.position = new Vector3(0f, 0f, jumps + coins > 0 ? meters : meters - 1);
		jetSki.coinCount = jumps > 0 ? coins : coins - 1;
		jetSki.jumpCount = jumps - 1;
		Engine.Run(0.5f);
		Assert.Equal(level, PlayerPrefs.GetInt("LevelNumber" + scene));
		jetSki.transform.position = new Vector3(0f, 0f, meters);
		jetSki.coinCount = coins;
		jetSki.jumpCount = jumps;
		Engine.Frame();
		Engine.Frame();
		Assert.Equal(level + 1, PlayerPrefs.GetInt("LevelNumber" + scene));
		Engine.Run(delay - 0.1f);
		// With no delay the complete panel is already up. Otherwise it must appear after delay -
		// 0.1 s and by delay + 0.05 s.
		Assert.Equal(delay == 0f, Game._UIPanel[3].activeSelf);
		Engine.Run(0.15f);
		Assert.True(Game._UIPanel[3].activeSelf);
	}

	[Theory]
	[InlineData("City", "BestDistance1")]
	[InlineData("Forest", "BestDistance2")]
	[InlineData("Snow", "BestDistance3")]
	public void HudFollowsTheJetSkiAndKeepsTheChosenMapsBestDistance(string map, string key)
	{
		// Boots City but points GoToScene at another map, so the best distance is read and written
		// under that map's key rather than City's.
		Boot("City", key, 40, "LevelNumberCity", 2);
		GameManager manager = Get<GameManager>();
		manager.GoToScene = map;
		manager.TotalCoins = 321;
		JetSkiHandler jetSki = Get<JetSkiHandler>();
		jetSki.coinCount = 7;
		jetSki.transform.position = new Vector3(0f, 0f, 30f);
		Engine.Run(1.1f);
		Assert.Equal("7", Game.TEXT_COINS.text);
		Assert.Equal("30 m", Game.TEXT_DISTANCE.text);
		// After 1.1 s the run timer shows whole seconds as minutes and seconds.
		Assert.Equal("00:01", Game.TEXT_METERS.text);
		Assert.Equal("40 m", Game.TEXT_BEST_DISTANCE.text);
		Assert.Equal(321, PlayerPrefs.GetInt("TotalCoins"));
		jetSki.transform.position = new Vector3(0f, 0f, 55f);
		Engine.Run(0.1f);
		// Passing the saved best of 40 with 55 m saves 55 at once and shows it on the complete
		// panel.
		Assert.Equal(55, PlayerPrefs.GetInt(key));
		Assert.Equal("55 m", Game.TEXT_BEST_DISTANCE_COMPLETE.text);
	}

	[Fact]
	public void PauseFreezesTheGameAndResumeRestoresIt()
	{
		Boot("City");
		Click("BTN_PAUSE");
		Assert.False(Game.Mission.activeSelf);
		// Pausing moves the play controls off screen to x 2000 and stops time with a timeScale of
		// 0.
		Assert.Equal(2000f, Game.PlayareaControls.transform.position.x);
		Panels(false, false, true, false);
		Assert.Equal(GAME_STATE.PAUSE_PAGE, GameStates.currentState);
		Assert.Equal(0f, Time.timeScale);
		// Timers run on scaled time: the mission popup's hide waits while paused.
		Engine.Run(5f);
		Assert.False(Game.isBtnShowMission);
		Get<PausePage>().OnClickComplete("BTN_RESUME");
		Panels(true, false, false, false);
		// Resume puts the controls back at 640, 360, the centre of the 1280 by 720 screen.
		Assert.Equal(new Vector3(640f, 360f, 0f).ToString(), Game.PlayareaControls.transform.position.ToString());
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		Engine.Run(4f);
		Assert.True(Game.isBtnShowMission);
	}

	[Theory]
	[InlineData("BTN_RESTART", "Forest")]
	[InlineData("BTN_HOME", "GameUI")]
	public void PausePageLeavesWithTimeRunning(string button, string scene)
	{
		Boot("City");
		Get<GameManager>().GoToScene = "Forest";
		Click("BTN_PAUSE");
		Get<PausePage>().OnClickComplete(button);
		Engine.Frame();
		Assert.Equal(scene, Application.loadedLevelName);
		// Leaving from pause restores a timeScale of 1 on the way to the new scene.
		Assert.Equal(1f, Time.timeScale);
	}

	[Theory]
	[InlineData("BTN_RETRY", true, false)]
	[InlineData("BTN_RETRY_COMPLETE", false, true)]
	[InlineData("BTN_HOME_SYMBOL", false, false)]
	public void ResultButtonsReturnToGameUI(string button, bool failRetry, bool completeRetry)
	{
		Boot("Snow");
		Click(button);
		Assert.Equal("GameUI", Application.loadedLevelName);
		// Only BTN_RETRY marks a fail retry and only BTN_RETRY_COMPLETE marks a complete retry.
		// The home button sets neither.
		Assert.Equal(failRetry, Get<GameManager>().isLevelFailRetry);
		Assert.Equal(completeRetry, Get<GameManager>().isLevelCompleteRetry);
	}

	[Theory]
	[InlineData("BTN_SHARE")]
	[InlineData("BTN_FACEBOOK_SHARE")]
	public void ShareButtonsReachTheShareStandIn(string button)
	{
		Boot("City");
		TakeLog();
		Click(button);
		Assert.Contains("Ads: share", TakeLog());
	}

	[Fact]
	public void PreFailPromptContinuesOrFails()
	{
		Boot("City", "LevelNumberCity", 1);
		Game._UIPanel[0].SetActive(false);
		Game._UIPanel[4].SetActive(true);
		// ContinueBtn hides the prompt and returns to play with the HUD. CloseBtn, below, turns
		// the prompt into a level fail.
		Click("ContinueBtn");
		Panels(true, false, false, false, false);
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);

		Game._UIPanel[4].SetActive(true);
		Click("CloseBtn");
		Panels(false, true, false, false, false);
		Assert.Equal(GAME_STATE.LEVEL_FAIL, GameStates.currentState);
		Engine.Run(1.6f);
		Near(63f, Game.TEXT_COLLECTED_COINS.transform.position.y);
		Near(-160f, Game.BTN_RETRY.transform.position.y);
		Assert.Equal(1f, Game.TEX_BEST_DISTANCE.color.a);
		Assert.Equal(Vector3.one.ToString(), Game.TEXT_BEST_DISTANCE.transform.localScale.ToString());
		// Reaching 500 m after failing must neither advance the level nor show the complete panel.
		Get<JetSkiHandler>().transform.position = new Vector3(0f, 0f, 500f);
		Engine.Run(0.5f);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelNumberCity"));
		Assert.False(Game._UIPanel[3].activeSelf);
	}

	[Theory]
	[InlineData(true, 5)]
	[InlineData(true, -5)]
	[InlineData(false, 5)]
	public void FlipsSpinOnlyInStuntModeUntilTheJetSkiComesRound(bool stunt, int x)
	{
		Boot("City");
		Game.isStuntMode = stunt;
		if (x > 0) Game.FrontFlipBtnClicked(x);
		else Game.BackFlipBtnClicked(x);
		// Only stunt mode gives the jet ski spin, and the spin takes the sign of the button's
		// value.
		float spin = Game.jetSkiCar.GetComponent<Rigidbody>().angularVelocity.x;
		Assert.Equal(stunt ? System.Math.Sign(x) : 0, System.Math.Sign(spin));
		Engine.Run(0.2f);
		Assert.Equal(stunt, Game.isStuntMode);
		// An angle of 355 on x counts as having come round, ending stunt mode within 0.2 s.
		Game.jetSkiCar.transform.localEulerAngles = new Vector3(355f, 0f, 0f);
		Engine.Run(0.2f);
		Assert.False(Game.isStuntMode);
	}

	[Fact]
	public void CameraButtonCyclesPresetsThatTheCameraFollows()
	{
		Boot("Forest");
		Transform camera = Get<SmoothFollow>().transform;
		Game.jetSkiCar.transform.position = new Vector3(5f, 1f, 50f);
		// Each preset is a distance behind and a height above the jet ski. Four clicks cycle
		// through three presets and back to the first.
		foreach (float[] preset in new[] { new[] { 20f, 6f }, new[] { 1.8f, 0.5f }, new[] { 10f, 3f }, new[] { 20f, 6f } })
		{
			Game.CameraButtonClicked();
			Engine.Frame();
			Assert.Equal(new Vector3(5f, 1f + preset[1], 50f - preset[0]).ToString(), camera.position.ToString());
		}
		Game.ResetLevelButtonClicked();
		Engine.Frame();
		Assert.Equal("City", Application.loadedLevelName);
	}

	[Fact]
	public void TutorialPlaysOnceOnTheFirstRun()
	{
		Boot("City");
		Tutorial_ZALRAVEX tutorial = Get<Tutorial_ZALRAVEX>();
		Transform accel = tutorial.AccelTutorial.transform, brake = tutorial.BrakeTutorial.transform, tilt = tutorial.TiltTutorial.transform;
		// Boot already counted the first run, so the tutorial plays now and is skipped on the
		// reload below.
		Assert.Equal(1, PlayerPrefs.GetInt("TutorialCount"));
		Engine.Run(2f);
		// The accelerate hint slides in to 351 within 2 s and out to 850 by 5.1 s. The brake and
		// tilt hints then follow in turn.
		Assert.Equal(351f, accel.localPosition.x);
		Engine.Run(3.1f);
		Assert.Equal(850f, accel.localPosition.x);
		Assert.Equal(-375f, brake.localPosition.x);
		Engine.Run(3f);
		Assert.Equal(-850f, brake.localPosition.x);
		Assert.Equal(71f, tilt.localPosition.y);
		// The tilt hint swings both ways, then levels and goes up.
		List<float> swing = new List<float>();
		// Angles are mapped from 0 to 360 onto -180 to 180, so a swing the other way reads as
		// negative.
		for (int frame = 0; frame < 120; frame++, Engine.Frame()) swing.Add((tilt.localEulerAngles.z + 180f) % 360f - 180f);
		Assert.InRange(swing.Min(), -10f, -3f);
		Assert.InRange(swing.Max(), 3f, 10f);
		Engine.Run(4f);
		Assert.Equal(500f, tilt.localPosition.y);
		Near(0f, tilt.localEulerAngles.z);

		Application.LoadLevel("City");
		Engine.Run(6f);
		// On the second load the accelerate hint is already at its end position, showing the
		// tutorial did not play again.
		Assert.Equal(850f, Get<Tutorial_ZALRAVEX>().AccelTutorial.transform.localPosition.x);
	}

	[Fact]
	public void GuiManagerScalesTheGuiAndDrawsTheStatesGui()
	{
		Screen.width = 1920;
		Screen.height = 1080;
		Boot("City");
		int drawn = 0;
		GameStates._currentState = () => drawn++;
		Engine.Run(0.5f);
		// 30 draws in 0.5 s is one per frame at 60 frames a second. 1920/1280 and 1080/720 both
		// give the scale of 1.5.
		Assert.Equal(30, drawn);
		Assert.Equal(1.5f, GUI.matrix.m00);
		Assert.Equal(1.5f, GUI.matrix.m11);
		// Screen size is static, so it is put back for the tests that follow.
		Screen.width = 1280;
		Screen.height = 720;
	}
}
