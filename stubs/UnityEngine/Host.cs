// Stand-in for the Unity engine: the host's part. It steps frames, gives each frame's touches
// and back key, and holds the loaded objects; Unity does this itself.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		internal class Call
		{
			public MonoBehaviour target;
			public string method;
			public float at;
			public float repeat;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Call> invokes = new List<Call> ();
		static readonly List<Object> doomed = new List<Object> ();
		static bool inFrame;
		static int levelToLoad = -1;

		/// <summary>Every message the game logged, and every exception a script threw.</summary>
		public static readonly List<string> Logs = new List<string> ();
		public static readonly List<System.Exception> Exceptions = new List<System.Exception> ();

		/// <summary>Unloads everything and starts again at level 0, with PlayerPrefs read from prefsFile.</summary>
		public static void Reset (string prefsFile)
		{
			foreach (GameObject g in objects.ToArray ())
				Remove (g);
			objects.Clear ();
			invokes.Clear ();
			doomed.Clear ();
			Logs.Clear ();
			Exceptions.Clear ();
			levelToLoad = -1;
			Time.time = 0f;
			Time.deltaTime = 0f;
			Input.Reset ();
			GUI.drawn.Clear ();
			Camera.current = null;
			Resources.assets.Clear ();
			Application.loadedLevel = 0;
			Application.loadedLevelName = Application.LevelName (0);
			Application.openedURL = null;
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
			PlayerPrefs.Load (prefsFile);
		}

		/// <summary>An object that stays out of the scene, as a prefab does: no messages, found by no search.</summary>
		public static GameObject Prefab (string name)
		{
			GameObject g = new GameObject (name);
			g.asset = true;
			objects.Remove (g);
			return g;
		}

		/// <summary>Makes asset loadable by Resources.Load under path.</summary>
		public static void Register (string path, Object asset)
		{
			Resources.assets [path] = asset;
		}

		/// <summary>Runs one frame of deltaTime seconds with these fingers held (screen pixels, index = finger), back pressed or not.</summary>
		public static void Step (float deltaTime, bool back, params Vector2[] fingers)
		{
			inFrame = true;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Input.Next (back, fingers);
			GUI.drawn.Clear ();
			List<MonoBehaviour> live = new List<MonoBehaviour> ();
			foreach (GameObject g in objects.ToArray ())
				live.AddRange (g.Behaviours ());
			foreach (MonoBehaviour b in live)
				if (Runs (b) && !b.started) {
					b.started = true;
					b.Message ("Start");
				}
			foreach (MonoBehaviour b in live)
				if (Runs (b) && b.started)
					b.Message ("Update");
			foreach (Call c in invokes.ToArray ()) {
				if (c.at > Time.time || !invokes.Contains (c))
					continue;
				if (c.target.destroyed) {
					invokes.Remove (c);
					continue;
				}
				if (c.repeat > 0f)
					c.at += c.repeat;
				else
					invokes.Remove (c);
				c.target.Message (c.method);
			}
			foreach (MonoBehaviour b in live)
				if (Runs (b) && b.started)
					b.Message ("OnGUI");
			EndFrame ();
		}

		public static void Step (float deltaTime, params Vector2[] fingers)
		{
			Step (deltaTime, false, fingers);
		}

		static bool Runs (MonoBehaviour b)
		{
			return !b.destroyed && b.enabled_ && b.gameObject.activeInHierarchy;
		}

		static void EndFrame ()
		{
			inFrame = false;
			while (doomed.Count > 0) {
				Object o = doomed [0];
				doomed.RemoveAt (0);
				if (o is GameObject)
					Remove ((GameObject)o);
				else if (!o.destroyed)
					RemoveComponent ((Component)o);
			}
			if (levelToLoad >= 0) {
				int level = levelToLoad;
				levelToLoad = -1;
				foreach (GameObject g in objects.ToArray ())
					if (g.transform.parent == null && !g.kept && !g.destroyed)
						Remove (g);
				Application.loadedLevel = level;
				Application.loadedLevelName = Application.LevelName (level);
			}
		}

		internal static void Destroy (Object obj)
		{
			doomed.Add (obj);
			if (!inFrame)
				EndFrame ();
		}

		internal static void LoadLevel (int level)
		{
			levelToLoad = level;
			if (!inFrame)
				EndFrame ();
		}

		static void Remove (GameObject g)
		{
			if (g.destroyed)
				return;
			if (g.activeInHierarchy)
				g.SetActive (false);
			foreach (GameObject o in g.Tree ()) {
				foreach (MonoBehaviour b in o.Behaviours ())
					if (b.awoken)
						b.Message ("OnDestroy");
				foreach (Component c in o.components)
					c.destroyed = true;
				o.destroyed = true;
				objects.Remove (o);
			}
			if (g.transform.parent_ != null)
				g.transform.parent_.children.Remove (g.transform);
		}

		static void RemoveComponent (Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && b.awoken && b.enabled_ && b.gameObject.activeInHierarchy)
				b.Message ("OnDisable");
			if (b != null && b.awoken)
				b.Message ("OnDestroy");
			c.destroyed = true;
			c.gameObject.components.Remove (c);
		}
	}
}
