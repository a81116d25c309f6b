// The host: starts a scene, turns each input command into frames, and prints what is on screen for `show`.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	// Begins at a scene by name, or at build index 0.
	public static void Start(string scene)
	{
		// Scenes are registered only while Engine.scenes is still empty.
		if (Engine.scenes.Count == 0) Scenes.Register();
		if (scene == null) Application.LoadLevel(0);
		else Application.LoadLevel(scene);
		Engine.Frame();
		// A run that begins past the menu still has the object the menu keeps across loads.
		if (Engine.loadedLevel != Engine.scenes[0].name) Scenes.Integration();
		Engine.Frame();
	}

	public static void Command(string line)
	{
		// Empty entries are dropped, so repeated spaces are harmless and a blank line does
		// nothing.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		// Arguments parse with the invariant culture, so "0.5" reads the same on every locale; a
		// missing or malformed argument throws.
		float F(int i) => float.Parse(w[i], CultureInfo.InvariantCulture);
		switch (w[0])
		{
			case "click":
				Input.Mouse(new Vector3(F(1), F(2)), true); Engine.Frame();
				Input.Mouse(new Vector3(F(1), F(2)), false); Engine.Frame();
				break;
			case "swipe":
				Vector3 from = new Vector3(F(1), F(2)), to = new Vector3(F(3), F(4));
				// Five held frames at 0, 1/4, 2/4, 3/4 and all of the way; from (0,0) to (100,0)
				// visits x = 0, 25, 50, 75, 100, then releases at the end point.
				for (int i = 0; i <= 4; i++) { Input.Mouse(from + (to - from) * (i / 4f), true); Engine.Frame(); }
				Input.Mouse(to, false); Engine.Frame();
				break;
			case "touch":
				Input.Touch(new Vector2(F(1), F(2)), TouchPhase.Began); Engine.Frame();
				Input.Touch(new Vector2(F(1), F(2)), TouchPhase.Ended); Engine.Frame();
				break;
			case "key":
				KeyCode key = Enum.Parse<KeyCode>(w[1]);
				Input.Key(key, true); Engine.Frame();
				Input.Key(key, false); Engine.Frame();
				break;
			case "press":
				// Takes the first active object of that name that has a Button, and clicks it only
				// if interactable.
				Button button = Engine.objects.Where(o => o.name == w[1] && o.activeInHierarchy).Select(o => o.GetComponent<Button>()).FirstOrDefault(b => b != null);
				if (button == null || !button.interactable) Engine.Print("no active button " + w[1]);
				else button.onClick.Invoke();
				break;
			case "wait":
				// S seconds of game time; frames run at 50 a second of real time, scaled by Time.timeScale.
				double end = Engine.elapsed + F(1);
				// The 100000-frame cap ends the wait even if elapsed never reaches end, as when
				// Time.timeScale is 0; the 1e-6 margin keeps float rounding from adding a frame.
				for (int i = 0; i < 100000 && Engine.elapsed < end - 1e-6; i++) Engine.Frame();
				return;
			case "platform":
				Application.platform = Enum.Parse<RuntimePlatform>(w[1]);
				return;
			case "show":
				Show();
				return;
			default:
				Engine.Print("unknown command: " + line);
				return;
		}
		// Input commands and press reach these two extra frames so their effects settle; wait,
		// platform, show and unknown commands return earlier.
		Engine.Frame();
		Engine.Frame();
	}

	static void Show()
	{
		foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy))
		{
			string line = o.name + " " + o.transform.position;
			Renderer r = o.GetComponent<Renderer>();
			// A missing texture prints as an empty name.
			if (r != null) line += " texture " + r.material.mainTexture?.name + (r.enabled ? "" : " (renderer off)");
			if (o.GetComponent<Text>() != null) line += " text \"" + o.GetComponent<Text>().text + "\"";
			if (o.GetComponent<GUIText>() != null) line += " text \"" + o.GetComponent<GUIText>().text + "\"";
			if (o.GetComponent<Button>() != null) line += o.GetComponent<Button>().interactable ? " button" : " button (disabled)";
			if (o.GetComponent<GUITexture>() != null) line += " gui texture at " + o.GetComponent<GUITexture>().pixelInset;
			Engine.Print(line);
		}
		foreach (string drawn in GUI.drawn) Engine.Print("gui " + drawn);
		// Keys are sorted so the listing does not depend on storage order.
		Engine.Print("PlayerPrefs: " + string.Join(", ", Engine.prefs.OrderBy(p => p.Key).Select(p => p.Key + "=" + p.Value)));
	}
}
