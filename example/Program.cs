/*
 * Runs the game from text commands. It restores saved PlayerPrefs and boots the scene named by the
 * first argument, or GameUI if there is none. It then reads standard input a line at a time,
 * echoing each non-blank line after "> " and running it. A failing command prints its message and
 * the loop goes on. When input ends, the preferences are saved back. Commands either drive Engine
 * directly or reach a scene component by reflection, as a button would.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Does the host's part: starts the game as Unity would, then reads one command a line (README).
public static class Program
{
	public static void Main(string[] args)
	{
		PlayerPrefs.Load("PlayerPrefs.txt");
		Scenes.Boot(args.Length > 0 ? args[0] : "GameUI");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			Console.WriteLine("> " + line);
			// Reflection wraps a called method's exception in TargetInvocationException, so the
			// inner message is the one printed.
			try { Run(w); }
			catch (Exception e) { Console.WriteLine("command failed: " + (e.InnerException ?? e).Message); }
		}
		PlayerPrefs.Save();
	}

	static void Run(string[] w)
	{
		switch (w[0])
		{
			case "load":
				Application.LoadLevel(w[1]);
				// Frame ends by loading any level left pending, so the new scene exists once this
				// returns.
				Engine.Frame();
				break;
			case "wait":
				// Seconds become whole 1/60 s frames, so wait 0.5 runs 30 frames.
				Engine.Run(Number(w[1]));
				break;
			case "key":
				// The key counts as down only during the next frame, so a wait or load must follow
				// for any script to see it.
				Engine.PressKey(Enum.Parse<KeyCode>(w[1]));
				break;
			case "call":
				Component target = Find(w[1]);
				MethodInfo method = target.GetType().GetMethod(w[2]);
				// The same word w[3] is converted to every parameter's type. A method without
				// parameters ignores it, and a missing word fails the command.
				method.Invoke(target, method.GetParameters().Select(p => Convert.ChangeType(w[3], p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
				break;
			case "set":
				Component owner = Find(w[1]);
				FieldInfo field = owner.GetType().GetField(w[2]);
				field.SetValue(owner, Convert.ChangeType(w[3], field.FieldType, CultureInfo.InvariantCulture));
				break;
			case "move":
				GameObject.Find(w[1]).transform.position = new Vector3(Number(w[2]), Number(w[3]), Number(w[4]));
				break;
			case "pref":
				int n;
				// A value that parses as an int is saved with SetInt; anything else is saved as a
				// string.
				if (int.TryParse(w[2], out n)) PlayerPrefs.SetInt(w[1], n);
				else PlayerPrefs.SetString(w[1], w[2]);
				break;
			case "show":
				Show(w.Length > 1 ? w[1] : "");
				break;
			case "prefs":
				foreach (var kv in PlayerPrefs.All.OrderBy(kv => kv.Key)) Console.WriteLine(kv.Key + " = " + kv.Value);
				break;
			default:
				Console.WriteLine("unknown command: " + w[0]);
				break;
		}
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	// The scene's component of that type, as a button would reach it.
	static Component Find(string type)
	{
		Assembly game = typeof(GameManager).Assembly;
		// A name not found in the game's assembly is tried under UnityEngine, and an unknown one
		// throws. With no active component of that type the result is null, and the command then
		// fails.
		return (Component)UnityEngine.Object.FindObjectOfType(game.GetType(type) ?? game.GetType("UnityEngine." + type, true));
	}

	static void Show(string filter)
	{
		foreach (GameObject go in Engine.Objects)
		{
			string path = go.name;
			for (Transform t = go.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
			// An empty filter matches every object, so show with no argument lists the whole
			// scene.
			if (!path.Contains(filter)) continue;
			Transform tr = go.transform;
			string line = path + (go.activeInHierarchy ? " active " : " hidden ") + tr.position;
			// Rotation and scale are printed only when they differ from zero and one.
			if (tr.localEulerAngles.magnitude > 0f) line += " rot " + tr.localEulerAngles;
			if (Vector3.Distance(tr.localScale, Vector3.one) > 0f) line += " scale " + tr.localScale;
			Rigidbody body = go.GetComponent<Rigidbody>();
			if (body != null) line += " spin " + body.angularVelocity;
			Renderer renderer = go.GetComponent<Renderer>();
			if (renderer != null)
			{
				Vector2 uv = renderer.materials[0].GetTextureOffset("_MainTex");
				line += string.Format(CultureInfo.InvariantCulture, " uv ({0:0.0#####}, {1:0.0#####}) renderer {2}", uv.x, uv.y, renderer.enabled ? "on" : "off");
			}
			Text text = go.GetComponent<Text>();
			if (text != null) line += " \"" + text.text + "\"";
			Console.WriteLine(line);
		}
		Console.WriteLine("scene " + Application.loadedLevelName + ", state " + GameStates.currentState + ", timeScale " + Time.timeScale + ", music " + SoundManager.currentMusicClip);
	}
}
