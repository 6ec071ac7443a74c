// Stand-in for the Unity engine, which can't run here: only the members that the game's scripts,
// the host in example/ and the tests call. It runs the scripts on a simulated clock, frame by
// frame, and prints with the time what the screen shows (each Text) and what the speaker plays.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal static readonly List<Object> kept = new List<Object> ();
		internal bool destroyed;
		public string name;

		public static implicit operator bool (Object o) { return o != null && !o.destroyed; }

		// The copy's components are copies of the original's, with its fields, and start afresh.
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject (original.name + "(Clone)") { tag = original.tag };
			copy.transform.position = position;
			foreach (Component c in original.comps) {
				Component k = (Component)c.MemberwiseClone ();
				k.gameObject = copy;
				copy.comps.Add (k);
			}
			return copy;
		}

		public static void Destroy (Object o) {
			o.destroyed = true;
			GameObject g = o as GameObject;
			if (g == null) {
				((Component)o).gameObject.comps.Remove ((Component)o);
				return;
			}
			GameObject.scene.Remove (g);
			foreach (Component c in g.comps) {
				c.destroyed = true;
			}
		}

		public static void DontDestroyOnLoad (Object o) { kept.Add (o); }

		public static T FindObjectOfType<T> () where T : Object {
			return GameObject.scene.Select (g => g.GetComponent<T> ()).FirstOrDefault (c => c != null);
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		internal readonly List<Component> comps = new List<Component> ();
		public string tag = "Untagged";
		public Transform transform { get; } = new Transform ();

		// With live false it is a prefab: kept out of the scene, for Instantiate to copy.
		public GameObject (string name, bool live = true) {
			this.name = name;
			if (live) {
				scene.Add (this);
			}
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			c.gameObject = this;
			comps.Add (c);
			return c;
		}

		public T GetComponent<T> () { return comps.OfType<T> ().FirstOrDefault (); }

		public void SendMessage (string methodName) {
			foreach (Behaviour b in comps.OfType<Behaviour> ().ToArray ()) {
				b.Call (methodName);
			}
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) { return scene.Where (g => g.tag == tag).ToArray (); }

		public static GameObject FindGameObjectWithTag (string tag) { return FindGameObjectsWithTag (tag).FirstOrDefault (); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class Behaviour : Component
	{
		internal bool started;
		bool on = true;
		public bool enabled { get { return on; } set { on = value; Shown (); } }

		internal virtual void Shown () {}

		// Calls a method by name, private ones too, as Unity calls Start and Update.
		internal void Call (string methodName) {
			GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Application.jobs.Add (new Job { owner = this, method = methodName, next = Time.time + time, rate = repeatRate });
		}

		public void CancelInvoke (string methodName) { Application.jobs.RemoveAll (j => j.owner == this && j.method == methodName); }

		public bool IsInvoking (string methodName) { return Application.jobs.Exists (j => j.owner == this && j.method == methodName); }

		// Runs the routine up to its first yield now, and the rest on later frames.
		public void StartCoroutine (IEnumerator routine) {
			Job j = new Job { owner = this, routine = routine };
			if (j.Step ()) {
				Application.jobs.Add (j);
			}
		}
	}

	// An InvokeRepeating or a coroutine, with the time at which it runs next.
	class Job
	{
		public MonoBehaviour owner;
		public string method;
		public IEnumerator routine;
		public float next, rate;

		// Runs the job once; false when a coroutine has ended.
		public bool Step () {
			if (routine == null) {
				next += rate;
				owner.Call (method);
				return true;
			}
			if (!routine.MoveNext ()) {
				return false;
			}
			WaitForSeconds w = routine.Current as WaitForSeconds;
			next = Time.time + (w == null ? 0f : w.seconds);
			return true;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		internal static int frame;
		public static float time { get { return frame * fixedDeltaTime; } }
		// A frame of the simulated clock is as long as a fixed step.
		public static float fixedDeltaTime { get { return 0.02f; } }
	}

	public static class Application
	{
		internal static readonly List<Job> jobs = new List<Job> ();
		static int level = -1;
		// The host's part: the scenes it builds in code, by index.
		public static Action[] scenes;

		// Loads at the end of the frame: all but what DontDestroyOnLoad keeps goes.
		public static void LoadLevel (int index) { level = index; }

		// The host's part: plays that many seconds of frames on the simulated clock.
		public static void Run (float seconds) {
			for (int n = (int)Math.Round (seconds / Time.fixedDeltaTime); n > 0; n--, Time.frame++) {
				foreach (GameObject g in GameObject.scene.ToArray ()) {
					foreach (Behaviour b in g.comps.OfType<Behaviour> ().ToArray ()) {
						if (b && b.enabled && !b.started) {
							b.started = true;
							b.Call ("Start");
						}
						if (b && b.enabled) {
							b.Call ("Update");
						}
					}
				}
				foreach (Job j in jobs.ToArray ()) {
					if (jobs.Contains (j) && (!j.owner || j.next <= Time.time && !j.Step ())) {
						jobs.Remove (j);
					}
				}
				if (level >= 0) {
					foreach (GameObject g in GameObject.scene.ToArray ()) {
						if (!Object.kept.Contains (g)) {
							Object.Destroy (g);
						}
					}
					Say ("level " + level);
					int index = level;
					level = -1;
					scenes[index] ();
				}
			}
		}

		internal static void Say (string what) {
			Console.WriteLine (Time.time.ToString ("0.00", CultureInfo.InvariantCulture) + " " + what);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		public static int Range (int min, int max) { return random.Next (min, max); }

		public static float Range (float min, float max) { return min + (max - min) * (float)random.NextDouble (); }
	}

	// Kept in a plain file in the working folder, as a device keeps them across starts.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static readonly Dictionary<string, string> keys = File.Exists (file) ? File.ReadAllLines (file).Select (l => l.Split ('\t')).ToDictionary (p => p[0], p => p[1]) : new Dictionary<string, string> ();

		public static bool HasKey (string key) { return keys.ContainsKey (key); }

		public static int GetInt (string key, int defaultValue) { return keys.ContainsKey (key) ? int.Parse (keys[key]) : defaultValue; }

		public static void SetInt (string key, int value) { keys[key] = value.ToString (); }

		public static void SetString (string key, string value) { keys[key] = value; }

		public static void DeleteAll () { keys.Clear (); }

		public static void Save () { File.WriteAllLines (file, keys.Select (p => p.Key + "\t" + p.Value)); }
	}

	public record struct Color (float r, float g, float b, float a = 1f)
	{
		public static Color red { get { return new Color (1f, 0f, 0f); } }
	}

	public record struct Vector3 (float x, float y, float z);

	public struct Quaternion
	{
		public static readonly Quaternion identity;
	}

	public class Transform
	{
		public Vector3 position;
	}

	public class Sprite : Object {}

	public class SpriteRenderer : Component
	{
		public Color color = new Color (1f, 1f, 1f);
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		float until;
		public bool isPlaying { get { return Time.time < until; } }

		public void PlayOneShot (AudioClip clip, float volumeScale) {
			until = Math.Max (until, Time.time + clip.length);
			Application.Say ("sound: " + clip.name);
		}
	}

	// The controller asset's part is set by the host: the state that follows a played one once
	// its length has run, and those lengths. It moves on only while enabled.
	public class Animator : Behaviour
	{
		public string defaultState = "";
		public readonly Dictionary<string, float> lengths = new Dictionary<string, float> ();
		string state = "";
		float left;

		public void Play (string stateName, int layer) {
			state = stateName;
			lengths.TryGetValue (stateName, out left);
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex) { return new AnimatorStateInfo { state = state }; }

		void Update () {
			if (lengths.ContainsKey (state) && (left -= Time.fixedDeltaTime) <= 0f) {
				state = defaultState;
			}
		}
	}

	public struct AnimatorStateInfo
	{
		internal string state;

		public bool IsName (string name) { return state == name; }
	}
}

namespace UnityEngine.UI
{
	// Prints what it shows each time that changes: its text while enabled, nothing while not.
	public class Text : Behaviour
	{
		string value = "", shown = "";
		public Color color;
		public string text { get { return value; } set { this.value = value; Shown (); } }

		internal override void Shown () {
			if ((enabled ? value : "") != shown) {
				shown = enabled ? value : "";
				Application.Say (gameObject.name + ": " + shown);
			}
		}
	}

	public class Outline : Behaviour
	{
		public Color effectColor;
	}

	public class Image : Behaviour
	{
		public Color color = new Color (1f, 1f, 1f);
	}
}
