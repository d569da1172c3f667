// Stand-in for the Unity engine's player loop (not on any registry): what Unity does each frame,
// driven by the host (the example or the tests) one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Every frame lasts exactly 1/60 s before scaling, unlike Unity, where deltaTime follows
		/// the real frame time.
		/// </summary>
		public const float FrameTime = 1f / 60f;

		internal class Invocation
		{
			public readonly MonoBehaviour owner;
			public readonly string method;
			public readonly float at;
			public Invocation(MonoBehaviour owner, string method, float at) { this.owner = owner; this.method = method; this.at = at; }
		}

		internal class Routine
		{
			public readonly MonoBehaviour owner;
			public readonly IEnumerator body;
			public float resumeAt;
			public int resumeFrame;
			public Routine(MonoBehaviour owner, IEnumerator body) { this.owner = owner; this.body = body; }
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> nextKeys = new HashSet<KeyCode>();
		static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static string pendingLevel;
		static int frameCount;

		// Creates the objects of the named scene; the host registers it.
		public static Action<string> SceneBuilder;

		public static IReadOnlyList<GameObject> Objects { get { return objects; } }

		// The key is down during the next frame.
		public static void PressKey(KeyCode key) { nextKeys.Add(key); }

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Frame();
		}

		public static void Frame()
		{
			frameCount++;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			keys.UnionWith(nextKeys);
			nextKeys.Clear();
			List<MonoBehaviour> live = objects.SelectMany(go => go.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour b in live.Where(b => !b.started && Runs(b)))
			{
				b.started = true;
				Call(b, "Start");
			}
			foreach (MonoBehaviour b in live.Where(b => b.started && Runs(b))) Call(b, "Update");
			foreach (Invocation i in invokes.Where(i => i.at <= Time.time && Runs(i.owner)).ToList())
			{
				invokes.Remove(i);
				Call(i.owner, i.method);
			}
			foreach (Routine r in routines.Where(r => r.resumeFrame <= frameCount && r.resumeAt <= Time.time && Runs(r.owner)).ToList())
			{
				routines.Remove(r);
				Step(r);
			}
			foreach (MonoBehaviour b in live.Where(b => b.started && Runs(b))) Call(b, "LateUpdate");
			// OnGUI runs once per frame here, whereas Unity calls it once for each GUI event, so
			// often several times a frame.
			foreach (MonoBehaviour b in live.Where(b => b.started && Runs(b))) Call(b, "OnGUI");
			foreach (KeyValuePair<Object, float> d in destroys.Where(d => d.Value <= Time.time).ToList())
			{
				destroys.Remove(d);
				DestroyNow(d.Key);
			}
			keys.Clear();
			if (pendingLevel != null) LoadNow();
		}

		// Clears every object, timer, key, saved value and the time, for the tests.
		public static void Reset()
		{
			foreach (GameObject go in objects.ToList()) DestroyNow(go);
			invokes.Clear();
			routines.Clear();
			destroys.Clear();
			keys.Clear();
			nextKeys.Clear();
			pendingLevel = null;
			frameCount = 0;
			PlayerPrefs.filePath = null;
			PlayerPrefs.DeleteAll();
			Time.time = Time.deltaTime = 0f;
			Time.timeScale = 1f;
			Application.loadedLevelName = "";
			GUI.enabled = true;
			GUI.matrix = Matrix4x4.identity;
		}

		static bool Runs(MonoBehaviour b) { return b && b.gameObject.activeInHierarchy; }

		internal static void Awake(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null || b.awoken) return;
			b.awoken = true;
			Call(b, "Awake");
		}

		// An exception is logged and the frame goes on, as in Unity.
		static void Call(MonoBehaviour b, string name)
		{
			MethodInfo m;
			if (!methods.TryGetValue((b.GetType(), name), out m))
				methods[(b.GetType(), name)] = m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try { m?.Invoke(b, null); }
			catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
		}

		internal static void Step(Routine r)
		{
			try
			{
				if (!r.body.MoveNext()) return;
			}
			catch (Exception e)
			{
				Debug.LogError(e);
				return;
			}
			// Only WaitForSeconds delays a resume. Any other yielded value, such as
			// WaitForEndOfFrame or WaitUntil, just resumes on the next frame, unlike Unity.
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.resumeAt = Time.time + (wait != null ? wait.seconds : 0f);
			r.resumeFrame = frameCount + 1;
			routines.Add(r);
		}

		internal static void Destroy(Object obj, float t)
		{
			destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		// A GameObject goes with its children and components.
		static void DestroyNow(Object obj)
		{
			if (!obj) return;
			Component c = obj as Component;
			if (c != null)
			{
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
			else
			{
				GameObject go = (GameObject)obj;
				go.transform.parent = null;
				foreach (GameObject each in go.transform.Hierarchy().Select(t => t.gameObject).ToList())
				{
					objects.Remove(each);
					each.destroyed = true;
					foreach (Component part in each.components) part.destroyed = true;
				}
			}
			invokes.RemoveAll(i => !i.owner);
			routines.RemoveAll(r => !r.owner);
		}

		// At the end of the frame: every object not kept goes and the builder makes the new scene.
		static void LoadNow()
		{
			string level = pendingLevel;
			pendingLevel = null;
			foreach (GameObject go in objects.Where(go => go.transform.parent == null && !go.kept).ToList()) DestroyNow(go);
			Application.loadedLevelName = level;
			if (SceneBuilder != null) SceneBuilder(level);
		}
	}
}
