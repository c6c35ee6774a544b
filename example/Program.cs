// The host: it does what the engine would for the three scenes. It registers the scene builders,
// plays the game's backend, loads the menu (or the scene that its argument names), then reads the
// player's input from standard input, one command a line, and after each prints what the screen
// shows.
using System;
using System.Globalization;
using System.Linq;
using Parse;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		EngineHost.Register(0, Scenes.Menu);
		EngineHost.Register(1, Scenes.Run);
		EngineHost.Register(2, Scenes.Blocks);
		// The backend's two Variables rows, whose AdFrequency gives the two ad limits.
		SaveVariable("GoL4uRbfWw", 2);
		SaveVariable("959AMuMcM8", 10);
		EngineHost.Load(args.Length > 0 ? int.Parse(args[0]) : 0);
		Print();
		string line;
		while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null)
		{
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			Console.WriteLine("> " + line);
			switch (w[0])
			{
				case "wait": EngineHost.Run(Seconds(w[1])); break;
				case "click": Act(w[1], g => g.SendMessage("OnClick")); break;
				case "key": Key(Enum.Parse<KeyCode>(w[1]), Seconds(w[2])); break;
				case "hold": EngineHost.Hold(Enum.Parse<KeyCode>(w[1]), true); break;
				case "release": EngineHost.Hold(Enum.Parse<KeyCode>(w[1]), false); break;
				case "mouse": EngineHost.Mouse(new Vector3(Seconds(w[1]), Seconds(w[2]), 0)); break;
				case "touch": Touch(Seconds(w[1]), Seconds(w[2])); break;
				case "trigger": Act(w[1], a => Act(w[2], b => EngineHost.Contact("OnTriggerEnter", a, b))); break;
				case "stay": Act(w[1], a => Act(w[2], b => EngineHost.Contact("OnTriggerStay", a, b))); break;
				case "collide": Act(w[1], a => Act(w[2], b => EngineHost.Contact("OnCollisionEnter", a, b))); break;
				default: Console.WriteLine("commands: wait S, click NAME, key KEY S, hold KEY, release KEY, mouse X Y, touch X S, trigger NAME OTHER, stay NAME OTHER, collide NAME OTHER"); break;
			}
			Print();
		}
	}

	static void SaveVariable(string objectId, int adFrequency)
	{
		ParseObject row = ParseObject.CreateWithoutData("Variables", objectId);
		row["AdFrequency"] = adFrequency;
		row.SaveAsync().Wait();
	}

	static float Seconds(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	static void Act(string name, Action<GameObject> action)
	{
		GameObject g = EngineHost.Find(name);
		if (g == null) Console.WriteLine("no active object " + name);
		else action(g);
	}

	static void Key(KeyCode key, float seconds)
	{
		EngineHost.Hold(key, true);
		EngineHost.Run(seconds);
		EngineHost.Hold(key, false);
	}

	/// <summary>A finger down at screen x, held, then lifted.</summary>
	static void Touch(float x, float seconds)
	{
		Vector2 at = new Vector2(x, Screen.height / 2);
		EngineHost.Touch(new Touch { position = at, phase = TouchPhase.Began });
		EngineHost.Frame(1f / 30);
		EngineHost.Touch(new Touch { position = at, phase = TouchPhase.Stationary });
		EngineHost.Run(seconds);
		EngineHost.Touch(new Touch { position = at, phase = TouchPhase.Ended });
		EngineHost.Frame(1f / 30);
		EngineHost.Touch();
	}

	/// <summary>
	/// A plain text rendering: the level, whether time is paused, each shown label, sprite and
	/// GUITexture, and the banner. A widget scaled to zero, or under such a parent, draws nothing.
	/// </summary>
	static void Print()
	{
		Console.WriteLine("level " + EngineHost.LoadedLevel + (Time.timeScale == 0 ? ", paused" : "") + (AdMobAndroid.bannerShowing ? ", banner showing" : ""));
		foreach (GameObject g in EngineHost.Objects.Where(g => g.activeInHierarchy && Drawn(g.transform)))
		{
			UILabel label = g.GetComponent<UILabel>();
			UISprite sprite = g.GetComponent<UISprite>();
			GUITexture texture = g.GetComponent<GUITexture>();
			if (label != null) Console.WriteLine("  " + g.name + ": " + label.text);
			if (sprite != null) Console.WriteLine("  " + g.name + (sprite.spriteName == null ? "" : " [" + sprite.spriteName + "]") + " fill " + sprite.fillAmount.ToString("0.00", CultureInfo.InvariantCulture));
			if (texture != null && texture.enabled) Console.WriteLine("  " + g.name);
		}
	}

	static bool Drawn(Transform t)
	{
		return t == null || (t.localScale != Vector3.zero && Drawn(t.parent));
	}
}
