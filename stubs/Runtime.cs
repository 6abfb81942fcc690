// Stand-in for the Unity engine's player loop and PlayerPrefs store: loads the scenes that the
// example registers and steps frames, sending the scripts' messages by name as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Runtime
	{
		public static readonly List<GameObject> scene = new List<GameObject>();
		public static readonly List<string> log = new List<string>();
		public static string level;
		public static bool quit;
		internal static string pendingLevel;
		internal static bool mouseDown;
		internal static Vector3 mouse;
		internal static KeyCode? key;

		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly Dictionary<GameObject, double> destroys = new Dictionary<GameObject, double>();
		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static double clock;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double due;
		}

		public static void Register(string name, Action build) { builders[name] = build; }

		// Takes an object out of the scene: it never ticks and only Instantiate copies it.
		public static GameObject Prefab(GameObject go)
		{
			scene.Remove(go);
			return go;
		}

		public static void Print(string line)
		{
			log.Add(line);
			Console.WriteLine(line);
		}

		// Clears the scene, the prefs and the clock; the registered scenes stay.
		public static void Reset()
		{
			PlayerPrefs.DeleteAll();
			Clear();
			Time.timeScale = 1f;
			quit = false;
			level = pendingLevel = null;
			log.Clear();
		}

		static void Clear()
		{
			foreach (GameObject go in scene) go.destroyed = true;
			scene.Clear();
			destroys.Clear();
			routines.Clear();
			touching.Clear();
		}

		public static void Load(string name)
		{
			PlayerPrefs.Save();
			Clear();
			level = name;
			pendingLevel = null;
			Action build;
			if (builders.TryGetValue(name, out build)) build();
			else Print("no scene " + name);
		}

		public static void Tap(Vector3 screenPosition)
		{
			mouse = screenPosition;
			mouseDown = true;
			Frame();
			mouseDown = false;
		}

		public static void Press(KeyCode code)
		{
			key = code;
			Frame();
			key = null;
		}

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds * 50); i > 0 && !quit; i--) Frame();
		}

		// One frame: start new scripts, FixedUpdate, trigger enters, Update, coroutines, LateUpdate,
		// destroys that are due, then a pending LoadLevel.
		public static void Frame(double length = 0.02)
		{
			Time.deltaTime = (float)(length * Time.timeScale);
			clock += length * Time.timeScale;
			List<MonoBehaviour> fresh = new List<MonoBehaviour>();
			foreach (MonoBehaviour mb in Scripts())
				if (!mb.started) fresh.Add(mb);
			foreach (MonoBehaviour mb in fresh)
			{
				mb.started = true;
				// Awake and OnEnable wait for the first frame that finds the script, unlike Unity,
				// which calls them as soon as the object is loaded or instantiated.
				Send(mb, "Awake");
				Send(mb, "OnEnable");
			}
			foreach (MonoBehaviour mb in fresh) Send(mb, "Start");
			// FixedUpdate runs once a frame here, unlike Unity, whose fixed step runs on its own
			// clock, zero or more times a frame.
			Broadcast("FixedUpdate");
			Triggers();
			Broadcast("Update");
			foreach (Routine r in routines.ToArray())
			{
				if (!r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (clock >= r.due) Step(r);
			}
			Broadcast("LateUpdate");
			foreach (KeyValuePair<GameObject, double> d in new List<KeyValuePair<GameObject, double>>(destroys))
			{
				if (d.Value > clock) continue;
				destroys.Remove(d.Key);
				d.Key.destroyed = true;
				scene.RemoveAll(Destroyed);
			}
			if (pendingLevel != null) Load(pendingLevel);
		}

		static bool Destroyed(GameObject go)
		{
			for (Transform t = go.transform; t != null; t = t.parent)
				if (t.gameObject.destroyed) return true;
			return false;
		}

		internal static void Destroy(GameObject go, float delay)
		{
			double due = clock + delay;
			double known;
			if (!destroys.TryGetValue(go, out known) || due < known) destroys[go] = due;
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
		}

		// Runs the routine to its next yield; WaitForSeconds counts scaled time.
		static void Step(Routine r)
		{
			bool more;
			try { more = r.body.MoveNext(); }
			catch (Exception e) { Fail(r.owner, e); more = false; }
			if (!more) { routines.Remove(r); return; }
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.due = clock + (wait != null ? wait.seconds : 0);
		}

		static IEnumerable<MonoBehaviour> Scripts()
		{
			foreach (GameObject go in scene.ToArray())
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null && mb.enabled && go.activeInHierarchy) yield return mb;
				}
		}

		public static IEnumerable<Collider> Colliders()
		{
			foreach (GameObject go in scene)
			{
				Collider c = go.GetComponent<Collider>();
				if (c != null && go.activeInHierarchy) yield return c;
			}
		}

		static void Broadcast(string message, params object[] args)
		{
			foreach (MonoBehaviour mb in Scripts())
				if (mb.started) Send(mb, message, args);
		}

		// A trigger box that starts to overlap another box tells the scripts of both, once per enter.
		static void Triggers()
		{
			List<Collider> all = new List<Collider>(Colliders());
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					// Any overlap with a trigger counts here with no Rigidbody needed, unlike
					// Unity, which needs one on either side. OnTriggerStay and OnTriggerExit are
					// never sent.
					if (!(a.isTrigger || b.isTrigger) || !Overlap(a, b)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					Enter(a, b);
					Enter(b, a);
				}
			touching = now;
		}

		static void Enter(Collider self, Collider other)
		{
			foreach (Component c in self.gameObject.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && mb.started && mb.enabled && self.gameObject.activeInHierarchy) Send(mb, "OnTriggerEnter", other);
			}
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 d = a.transform.position - b.transform.position;
			return Math.Abs(d.x) * 2 < a.size.x + b.size.x && Math.Abs(d.y) * 2 < a.size.y + b.size.y && Math.Abs(d.z) * 2 < a.size.z + b.size.z;
		}

		static void Send(MonoBehaviour mb, string message, params object[] args)
		{
			MethodInfo m = mb.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || m.GetParameters().Length != args.Length) return;
			try
			{
				IEnumerator routine = m.Invoke(mb, args) as IEnumerator;
				if (routine != null) StartRoutine(mb, routine);
			}
			catch (TargetInvocationException e) { Fail(mb, e.InnerException); }
		}

		// As in the engine, a script's exception is logged and the frame goes on.
		static void Fail(MonoBehaviour mb, Exception e)
		{
			Print(e.GetType().Name + " in " + mb.GetType().Name + ": " + e.Message);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		public static int GetInt(string key, int defaultValue = 0)
		{
			object v;
			return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			object v;
			return values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
		}

		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }

		public static void DeleteAll()
		{
			values.Clear();
			file = null;
		}

		// Keeps the values in the file from now on, starting with what it already holds.
		public static void Open(string path)
		{
			file = path;
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] f = line.Split('\t');
				if (f[0] == "int") values[f[1]] = int.Parse(f[2], CultureInfo.InvariantCulture);
				else values[f[1]] = float.Parse(f[2], CultureInfo.InvariantCulture);
			}
		}

		// Writes the file, if one was given; the engine does it on a scene change and at quit.
		public static void Save()
		{
			// Without a file nothing outlives the process, unlike Unity, which keeps prefs on the
			// device between runs.
			if (file == null) return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> kv in values)
				lines.Add((kv.Value is int ? "int" : "float") + "\t" + kv.Key + "\t" + ((IFormattable)kv.Value).ToString(null, CultureInfo.InvariantCulture));
			File.WriteAllLines(file, lines);
		}
	}
}
