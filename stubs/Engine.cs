// Stand-in for Unity's player loop, scene loading and application services (Application, Time, Debug, PlayerPrefs,
// Random, Screen, WaitForSeconds). Engine is not a Unity type: it is what the host calls to build scenes and run frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 0.02f;
		// The build's scenes, by build index.
		public static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		// Every line printed since the last Reset.
		public static readonly List<string> lines = new List<string>();
		public static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();
		public static bool echo = true, quit;
		public static string loadedLevel;
		internal static readonly List<GameObject> doomed = new List<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static int frame;
		// Game time since Reset, scaled by Time.timeScale.
		public static double elapsed;
		static double fixed_time;
		static int? pending_level;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static void Print(string line)
		{
			lines.Add(line);
			if (echo) Console.WriteLine(line);
		}

		// An object of a prefab: not in the scene, only copied by Instantiate.
		public static GameObject Prefab(string name) { return new GameObject(name, false); }

		public static void Reset()
		{
			objects.Clear(); doomed.Clear(); routines.Clear(); lines.Clear(); prefs.Clear();
			quit = false; loadedLevel = null; pending_level = null; frame = 0; elapsed = fixed_time = 0;
			Time.timeScale = 1; Physics.gravity = new Vector3(0, -9.81f, 0); Physics.contacts.Clear();
			AudioListener.volume = 1; Application.platform = RuntimePlatform.LinuxPlayer;
			Input.Release(); GUI.drawn.Clear();
			StartApp.StartAppWrapper.loaded = StartApp.StartAppWrapper.showing = false;
			ChartboostSDK.Chartboost.cached = false;
			InAppStore.paysForTests = false;
		}

		// Calls a method by name if the behaviour has one; an exception is logged, as Unity does, and play goes on.
		internal static bool Call(MonoBehaviour target, string name, params object[] args)
		{
			MethodInfo m = Find(target.GetType(), name, args.Length);
			if (m == null) return false;
			try { m.Invoke(target, args); }
			catch (TargetInvocationException e) { Print(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + target.GetType().Name + "." + name + ")"); }
			return true;
		}

		static MethodInfo Find(Type type, string name, int count)
		{
			if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
			for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == count);
			return methods[(type, name)] = found;
		}

		static List<MonoBehaviour> Live()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static bool Alive(MonoBehaviour b) { return b.enabled && b.gameObject.in_scene && b.gameObject.activeInHierarchy; }

		// Calls the method on every started behaviour that is still alive when its turn comes.
		static void Each(string name)
		{
			foreach (MonoBehaviour b in Live())
				if (Alive(b) && b.started)
				{
					if (name == "OnGUI") GUI.matrix = Matrix4x4.identity;
					Call(b, name);
				}
		}

		// One frame: Start, physics steps with FixedUpdate, Update, coroutines, OnGUI, then deferred destroys and level loads.
		public static void Frame()
		{
			frame++;
			Time.deltaTime = frameTime * Time.timeScale;
			elapsed += Time.deltaTime;
			foreach (MonoBehaviour b in Live())
				if (Alive(b) && !b.started) { b.started = true; Call(b, "Start"); }
			GameObject pressed = Input.Released();
			if (pressed != null && pressed.in_scene)
				foreach (MonoBehaviour b in pressed.components.OfType<MonoBehaviour>().ToList()) Call(b, "OnMouseUp");
			while (fixed_time + Time.fixedDeltaTime <= elapsed + 1e-6)
			{
				fixed_time += Time.fixedDeltaTime;
				Each("FixedUpdate");
				Physics.Step(Time.fixedDeltaTime);
			}
			Each("Update");
			foreach (Routine r in routines.ToList())
				if (!Alive(r.owner)) routines.Remove(r);
				else if (r.frame < frame && elapsed >= r.resume_at - 1e-6 && !r.Advance()) routines.Remove(r);
			GUI.drawn.Clear();
			Each("OnGUI");
			if (pending_level != null)
			{
				int index = pending_level.Value;
				pending_level = null;
				foreach (GameObject o in objects.Where(o => !Root(o).kept).ToList()) Remove(o);
				loadedLevel = scenes[index].name;
				Print("level loaded: " + loadedLevel);
				scenes[index].build();
			}
			foreach (GameObject o in doomed.ToList()) foreach (GameObject part in objects.Where(p => p.IsUnder(o)).ToList()) Remove(part);
			doomed.Clear();
			Input.EndFrame();
		}

		static GameObject Root(GameObject o)
		{
			Transform t = o.transform;
			while (t.parent != null) t = t.parent;
			return t.gameObject;
		}

		static void Remove(GameObject o)
		{
			if (o.activeInHierarchy)
				foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>()) Call(b, "OnDisable");
			objects.Remove(o);
			o.in_scene = false;
		}

		internal static void Load(int index, string asked)
		{
			if (index < 0 || index >= scenes.Count)
				Print("Scene '" + asked + "' couldn't be loaded because it has not been added to the build settings.");
			else
				pending_level = index;
		}

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public double resume_at;

			// Runs to the next yield; false once the coroutine has ended.
			public bool Advance()
			{
				frame = Engine.frame;
				try { if (!body.MoveNext()) return false; }
				catch (Exception e) { Print(e.GetType().Name + ": " + e.Message); return false; }
				resume_at = elapsed + (body.Current is WaitForSeconds w ? w.seconds : 0);
				return true;
			}
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print(message == null ? "Null" : message.ToString()); }
		/// <summary>
		/// This stub draws nothing, whereas Unity draws the line in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();
		/// <summary>
		/// Here max itself is never returned, whereas Unity's float Range includes max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)source.NextDouble() * (max - min); }
	}

	public static class Screen
	{
		/// <summary>
		/// The stub reports a fixed 1280x800 screen, whereas Unity reports the real screen size.
		/// </summary>
		public static int width = 1280, height = 800;
	}

	public static class PlayerPrefs
	{
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Engine.prefs.TryGetValue(key, out int v) ? v : defaultValue; }
		/// <summary>
		/// Values live only in memory in Engine.prefs, cleared by Engine.Reset and lost when the
		/// process ends, whereas Unity saves them to disk.
		/// </summary>
		public static void SetInt(string key, int value) { Engine.prefs[key] = value; }
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		public static void LoadLevel(string name) { Engine.Load(Engine.scenes.FindIndex(s => s.name == name), name); }
		public static void LoadLevel(int index) { Engine.Load(index, index.ToString()); }
		/// <summary>
		/// The stub prints the URL, whereas Unity opens it in the browser.
		/// </summary>
		public static void OpenURL(string url) { Engine.Print("open URL: " + url); }

		public static void Quit()
		{
			Engine.Print("quit");
			// Unity closes the player here. The stub only sets the flag that stops the input loop
			// in Program.
			Engine.quit = true;
		}
	}
}
