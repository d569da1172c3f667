using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts a fresh run of the game the way the example does, with saved values given as key, value.
static class Host
{
	public static StringWriter Log;

	public static void Boot(string scene, params object[] prefs)
	{
		Engine.Reset();
		GameStates.currentState = GAME_STATE.MAIN_MENU;
		GameStates._currentState = null;
		SoundManager.currentMusicClip = null;
		Console.SetOut(Log = new StringWriter());
		for (int i = 0; i < prefs.Length; i += 2)
		{
			if (prefs[i + 1] is int n) PlayerPrefs.SetInt((string)prefs[i], n);
			else PlayerPrefs.SetString((string)prefs[i], (string)prefs[i + 1]);
		}
		Scenes.Boot(scene);
		Engine.Frame();
	}

	public static T Get<T>() where T : Component
	{
		return (T)UnityEngine.Object.FindObjectOfType(typeof(T));
	}

	public static void Near(float expected, float actual, float tolerance = 0.01f)
	{
		Assert.InRange(actual, expected - tolerance, expected + tolerance);
	}

	// Lines logged since the last call.
	public static string TakeLog()
	{
		string text = Log.ToString();
		Log.GetStringBuilder().Clear();
		return text;
	}
}
