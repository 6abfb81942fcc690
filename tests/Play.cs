using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from empty prefs and a running clock, and plays the example's scenes.
public abstract class Play
{
	protected Play()
	{
		Runtime.Reset();
		Scenes.Register();
	}

	protected static void Prefs(params object[] pairs)
	{
		for (int i = 0; i < pairs.Length; i += 2) PlayerPrefs.SetInt((string)pairs[i], (int)pairs[i + 1]);
	}

	protected static int Pref(string key) { return PlayerPrefs.GetInt(key); }

	protected static void Load(string scene)
	{
		Runtime.Load(scene);
		Runtime.Frame();
	}

	protected static _ZombieManager Level(int n)
	{
		Prefs("LevelNumber", n, "LevelsUnlocked", n, "GameMod", 1, "FCount", 100, "BombWeaponCount", 3, "LaserWeaponCount", 3);
		Load("Level 1");
		return Cam<_ZombieManager>();
	}

	// Shows a panel and lets its script start.
	protected static void Open(GameObject panel)
	{
		panel.SetActive(true);
		Runtime.Frame();
	}

	protected static T Cam<T>() where T : Component { return GameObject.Find("Main Camera").GetComponent<T>(); }

	protected static void Tap(string tag) { Assert.True(Program.Tap(tag), tag); }

	protected static void Wait(float seconds) { Runtime.Run(seconds); }

	protected static bool Shown(string name) { return GameObject.Find(name) != null; }

	protected static string Text(string name) { return GameObject.Find(name).GetComponent<GUIText>().text; }

	protected static bool Logged(string part) { return Runtime.log.Exists(l => l.Contains(part)); }

	protected static List<GameObject> Tagged(string tag)
	{
		return Runtime.scene.Where(g => g.activeInHierarchy && g.tag.StartsWith(tag)).ToList();
	}

	// A kill every 0.4 s, the oldest zombie first, as fast as they come.
	protected static void Kill(int n)
	{
		for (int i = 0; i < n; i++)
		{
			Wait(0.4f);
			Tap("Zombie");
		}
	}

	// Puts the first n zombies on the line, as if they had walked there.
	protected static void Walk(int n)
	{
		Wait(0.4f * n + 0.1f);
		foreach (GameObject z in Tagged("Zombie").Take(n)) z.transform.position = GameObject.Find("Line").transform.position;
		Runtime.Frame();
	}
}
