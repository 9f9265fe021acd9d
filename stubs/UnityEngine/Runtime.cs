// Stand-in for the Unity engine: time, input, screen, camera, application, saved prefs, resources and log.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	/// <summary>
	/// The host gives the fingers held in each frame. A touch is Began on its first frame, Moved or
	/// Stationary while held, and Ended on the frame after its finger lifts.
	/// </summary>
	public static class Input
	{
		static Touch[] current = new Touch[0];
		static bool escape;
		public static Vector3 mousePosition { get; private set; }

		public static Touch[] touches { get { return (Touch[])current.Clone (); } }
		public static int touchCount { get { return current.Length; } }

		public static Touch GetTouch (int index)
		{
			return current [index];
		}

		public static bool GetKeyUp (KeyCode key)
		{
			return key == KeyCode.Escape && escape;
		}

		internal static void Reset ()
		{
			current = new Touch[0];
			escape = false;
			mousePosition = Vector3.zero;
		}

		internal static void Next (bool back, Vector2[] fingers)
		{
			List<Touch> list = new List<Touch> ();
			foreach (Touch t in current)
				if (t.phase != TouchPhase.Ended && t.fingerId >= fingers.Length)
					list.Add (new Touch { fingerId = t.fingerId, position = t.position, phase = TouchPhase.Ended });
			for (int i = 0; i < fingers.Length; i++) {
				Touch touch = new Touch { fingerId = i, position = fingers [i], phase = TouchPhase.Began };
				foreach (Touch t in current)
					if (t.fingerId == i && t.phase != TouchPhase.Ended) {
						touch.deltaPosition = fingers [i] - t.position;
						touch.phase = touch.deltaPosition == Vector2.zero ? TouchPhase.Stationary : TouchPhase.Moved;
					}
				list.Add (touch);
			}
			list.Sort ((a, b) => a.fingerId.CompareTo (b.fingerId));
			current = list.ToArray ();
			if (current.Length > 0)
				mousePosition = current [0].position;
			escape = back;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		public static int width { get { return 1080; } }
		public static int height { get { return 1920; } }
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	/// <summary>The main camera: orthographic, size 5, at z -10, kept across loads.</summary>
	public class Camera : Behaviour
	{
		internal static Camera current;
		public float orthographicSize = 5f;
		public float aspect = (float)Screen.width / Screen.height;

		public static Camera main {
			get {
				if (!current) {
					GameObject g = new GameObject ("Main Camera");
					g.tag = "MainCamera";
					g.kept = true;
					g.transform.position = new Vector3 (0f, 0f, -10f);
					current = g.AddComponent<Camera> ();
				}
				return current;
			}
		}

		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3 (((p.x - c.x) / (orthographicSize * aspect) + 1f) / 2f * Screen.width,
				((p.y - c.y) / orthographicSize + 1f) / 2f * Screen.height, p.z - c.z);
		}

		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3 (c.x + (p.x / Screen.width * 2f - 1f) * orthographicSize * aspect,
				c.y + (p.y / Screen.height * 2f - 1f) * orthographicSize, c.z + p.z);
		}

		public Vector3 ScreenToViewportPoint (Vector3 p)
		{
			return new Vector3 (p.x / Screen.width, p.y / Screen.height, p.z);
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		/// <summary>The host may name the levels; a level without a name is called by its number.</summary>
		public static string[] levelNames = new string[0];
		public static string openedURL { get; internal set; }

		internal static string LevelName (int level)
		{
			return level < levelNames.Length ? levelNames [level] : level.ToString ();
		}

		/// <summary>Unloads every object not kept by DontDestroyOnLoad at the end of the frame; no scene is written, so nothing else loads.</summary>
		public static void LoadLevel (int index)
		{
			Host.LoadLevel (index);
		}

		public static void OpenURL (string url)
		{
			openedURL = url;
		}
	}

	/// <summary>Saved to a file, so that it lasts between runs.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		static string file;

		internal static void Load (string path)
		{
			file = path;
			ints.Clear ();
			if (path != null && File.Exists (path))
				foreach (string line in File.ReadAllLines (path)) {
					int eq = line.LastIndexOf ('=');
					ints [line.Substring (0, eq)] = int.Parse (line.Substring (eq + 1));
				}
		}

		public static int GetInt (string key)
		{
			int v;
			return ints.TryGetValue (key, out v) ? v : 0;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}

		public static void Save ()
		{
			if (file == null)
				return;
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, int> kv in ints)
				lines.Add (kv.Key + "=" + kv.Value);
			File.WriteAllLines (file, lines);
		}
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object> ();

		/// <summary>What the host registered under path; missing art is a blank placeholder, the same one for each path.</summary>
		public static T Load<T> (string path) where T : Object
		{
			Object found;
			if (!assets.TryGetValue (path, out found) && typeof(T) == typeof(Sprite)) {
				found = Sprite.Create (new Texture2D (4, 4), new Rect (0, 0, 4, 4), new Vector2 (0.5f, 0.5f), 100f);
				found.name = path;
				assets [path] = found;
			}
			return found as T;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Host.Logs.Add (message == null ? "Null" : message.ToString ());
		}

		public static void LogException (System.Exception e)
		{
			Host.Exceptions.Add (e);
			Host.Logs.Add (e.ToString ());
			System.Console.Error.WriteLine (e);
		}
	}
}
