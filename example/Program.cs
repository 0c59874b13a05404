// The host's part: registers the four scenes' builders, loads MenuNew, then reads the player's
// commands from standard input, one a line, until its end or until the game quits.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		// An unset or non-numeric DEVICE_WIDTH fails TryParse and leaves the default width.
		if (int.TryParse(Environment.GetEnvironmentVariable("DEVICE_WIDTH"), out int width)) Engine.DeviceWidth = width;
		Scenes.Start();
		string line;
		while (!Engine.HasQuit && (line = Console.ReadLine()) != null) Commands.Do(line);
	}
}

public static class Commands
{
	public static void Do(string line)
	{
		// Runs of spaces collapse, so "  tap   Start " becomes tap and Start. A blank line returns
		// before any echo.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		Console.WriteLine("> " + string.Join(" ", words));
		try
		{
			switch (words[0])
			{
			// A tap takes two frames: the first delivers OnMouseDown and the second OnMouseUp. No
			// frame runs if nothing could be pressed.
			case "tap": if (Press(words[1])) { Engine.Step(); Engine.Release(); Engine.Step(); } break;
			case "press": if (Press(words[1])) Engine.Step(); break;
			case "release": Engine.Release(); Engine.Step(); break;
			case "drag": Engine.MoveMouse(Number(words[1])); Engine.Step(); break;
			// The key is held for exactly one frame. The step clears Input.down, and KeyUp then
			// drops it from the held set.
			case "key": Engine.KeyDown(Key(words[1])); Engine.Step(); Engine.KeyUp(Key(words[1])); break;
			case "hold": Engine.KeyDown(Key(words[1])); Engine.Run(Number(words[2])); Engine.KeyUp(Key(words[1])); break;
			case "tilt": Engine.Tilt(Number(words[1])); break;
			case "wait": Engine.Run(Number(words[1])); break;
			case "look": Look(); break;
			default: Console.WriteLine("unknown command " + words[0]); break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
		{
			Console.WriteLine("bad command: " + line);
		}
	}

	/// <summary>
	/// Invariant culture makes "1.5" parse the same under any locale.
	/// </summary>
	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }
	static KeyCode Key(string text) { return Enum.Parse<KeyCode>(text); }

	static bool Press(string name)
	{
		foreach (GameObject go in Engine.Objects)
			if (go.name == name && Engine.Press(go)) return true;
		Console.WriteLine("nothing to tap named " + name);
		return false;
	}

	// The renderer's stand-in: every active object that shows something, where and how.
	static void Look()
	{
		foreach (GameObject go in Engine.Objects)
		{
			if (!go.activeInHierarchy) continue;
			SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
			GUIText text = go.GetComponent<GUIText>();
			// Text wins over a sprite on the same object. The sprite name is shown only when it
			// differs from the object's name, and the colour only when it is not opaque white.
			if (text != null && text.enabled) Console.WriteLine("  " + go.name + " \"" + text.text + "\"");
			else if (sprite != null && sprite.enabled)
				Console.WriteLine("  " + go.name + " at " + go.transform.position + (sprite.sprite != null && sprite.sprite.name != go.name ? " sprite " + sprite.sprite.name : "")
					+ (sprite.color.Equals(new Color(1, 1, 1, 1)) ? "" : " colour " + sprite.color));
		}
	}
}
