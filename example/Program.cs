// The start: does the engine's part for the game's scripts. It builds the scenes (Scenes.cs),
// runs frames and feeds taps and the back key read from standard input, one command a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Register();
		if (args.Length == 2 && args[0] == "--prefs") PlayerPrefs.Open(args[1]);
		Runtime.Load("Splash");
		Show();
		string line;
		while (!Runtime.quit && (line = Console.ReadLine()) != null)
		{
			Command(line);
			Show();
		}
		PlayerPrefs.Save();
	}

	public static void Command(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		if (words.Length == 2 && words[0] == "tap") Tap(words[1]);
		else if (words.Length == 2 && words[0] == "wait") Runtime.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
		else if (line.Trim() == "key escape") Runtime.Press(KeyCode.Escape);
		else Console.WriteLine("commands: tap WORD, wait SECONDS, key escape");
	}

	// A finger on the first active collider whose tag starts with the given word, or whose name is
	// the word: the scripts see the mouse position and cast their own rays through the camera.
	public static bool Tap(string tag)
	{
		Collider target = null;
		foreach (Collider c in Runtime.Colliders())
			if (target == null && (c.tag.StartsWith(tag, StringComparison.Ordinal) || c.name == tag)) target = c;
		if (target == null)
		{
			Console.WriteLine("no " + tag + " on screen");
			return false;
		}
		Runtime.Tap(Camera.main.WorldToScreenPoint(target.transform.position));
		return true;
	}

	// The scene's name, the text of every active GUIText and the tags that can be tapped now.
	static void Show()
	{
		List<string> texts = new List<string>();
		Dictionary<string, int> tags = new Dictionary<string, int>();
		foreach (GameObject go in Runtime.scene)
		{
			GUIText t = go.GetComponent<GUIText>();
			if (t != null && go.activeInHierarchy && t.text.Trim() != "") texts.Add(t.text.Trim().Replace("\n", " "));
		}
		foreach (Collider c in Runtime.Colliders())
			if (c.tag != "Untagged") tags[c.tag] = tags.ContainsKey(c.tag) ? tags[c.tag] + 1 : 1;
		List<string> taps = new List<string>();
		foreach (KeyValuePair<string, int> kv in tags) taps.Add(kv.Value > 1 ? kv.Key + " x" + kv.Value : kv.Key);
		Console.WriteLine("[" + Runtime.level + "] " + string.Join(" | ", texts));
		Console.WriteLine("  tap: " + string.Join(", ", taps));
	}
}
