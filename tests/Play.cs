using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the example's host as the start does, each test a fresh run of the program.
static class Play
{
	// Screen points of the level scenes as the example lays them out.
	public const string Can1 = "539 375", Can2 = "640 375", Can3 = "741 375", Wall = "1000 450", Nothing = "1100 700", Retry = "220 680", Left_Button = "510 305", Right_Button = "770 305";

	// The scripts' statics as a new process has them.
	static readonly Dictionary<FieldInfo, object> initial = typeof(Shooter).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));

	public static void Start(string scene, params (string key, int value)[] prefs)
	{
		foreach (KeyValuePair<FieldInfo, object> f in initial) f.Key.SetValue(null, f.Value);
		Engine.Reset();
		Engine.echo = false;
		foreach ((string key, int value) in prefs) PlayerPrefs.SetInt(key, value);
		Host.Start(scene);
	}

	public static void Do(params string[] commands) { foreach (string c in commands) Host.Command(c); }
	public static bool Said(string text) { return Engine.lines.Any(l => l.Contains(text)); }
	public static int Count(string text) { return Engine.lines.Count(l => l.Contains(text)); }
	public static string Texture(string name) { return GameObject.Find(name).GetComponent<Renderer>().material.mainTexture.name; }
	// The shown digits in screen order, left to right.
	public static string Digits(string name) { return string.Concat(Enumerable.Range(0, 4).Select(i => GameObject.Find(name + i)).Where(o => o.GetComponent<Renderer>().enabled).OrderBy(o => o.transform.position.x).Select(o => Texture(o.name))); }
	public static bool Shown(string name) { return GameObject.Find(name) != null; }
}
