using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Builds scenes as the game's scenes hold them, and plays taps and drags through the engine
/// stand-in's frame loop.
/// </summary>
static class Scene
{
	public const float Frame = 1f / 30f;
	static GameObject root;

	/// <summary>A fresh engine and game state; the new scene's objects wake on Load.</summary>
	public static void New (string prefsFile = null)
	{
		Host.Reset (prefsFile ?? Path.GetTempFileName ());
		AppController.isSound = true;
		AppController.isMusic = true;
		AppController.isDialogue = false;
		AppController.isAdShowing = false;
		AppController.chartBoostMainMenu = false;
		AppController.isFloodFIll = AppController.isReadyToPaint = AppController.isMagicStick = false;
		AppController.allItemsSpawn = new System.Collections.ArrayList ();
		AppController.paintColorSelected = 0;
		MudDeActivator.isMud = CheckListController.isCheckListOn = CheckListController.isToyListOn = false;
		System.Array.Clear (CheckListController.isTaskComplete);
		SoapFoamDisable.count = branchesAnimDone.count = 0;
		SoundInit.AudioBegin = false;
		Begin ();
	}

	/// <summary>Starts building the next scene, after a load.</summary>
	public static void Begin ()
	{
		root = new GameObject ("Scene");
		root.SetActive (false);
	}

	/// <summary>An object of the scene at a world point, with a box collider when size is above 0.</summary>
	public static GameObject Make (string name, float x = 0f, float y = 0f, float size = 0f, GameObject parent = null)
	{
		GameObject g = new GameObject (name);
		g.transform.parent = (parent ?? root).transform;
		g.transform.position = new Vector3 (x, y, 0f);
		if (size > 0f)
			g.AddComponent<BoxCollider2D> ().size = new Vector2 (size, size);
		return g;
	}

	public static T Add<T> (string name, float x = 0f, float y = 0f, float size = 0f) where T : Component, new()
	{
		return Make (name, x, y, size).AddComponent<T> ();
	}

	/// <summary>The scene's sound player, with a pick-up clip and a second one.</summary>
	public static soundHandLer Sounds ()
	{
		soundHandLer s = Make ("SoundHandler").AddComponent<soundHandLer> ();
		s.gameObject.AddComponent<AudioSource> ();
		s.sound = new AudioClip[] { new AudioClip ("pick", 1f), new AudioClip ("wash", 1f) };
		return s;
	}

	/// <summary>The tap bursts 0-7 and the celebration 8, which carries the cheer.</summary>
	public static ShowParticles Particles ()
	{
		ShowParticles particles = Add<ShowParticles> ("Particles");
		particles.particles = new GameObject[9];
		for (int i = 0; i < 9; i++)
			particles.particles [i] = Make ("Burst" + i, 0f, 0f, 0f, particles.gameObject);
		trigerAnim cheer = particles.particles [8].AddComponent<trigerAnim> ();
		cheer.gameObject.AddComponent<Animator> ();
		cheer.position = new System.Collections.Generic.List<Vector3> { new Vector3 (1f, 1f, 0f), new Vector3 (-1f, 2f, 0f) };
		for (int i = 0; i < 8; i++)
			particles.particles [i].SetActive (false);
		return particles;
	}

	public static Texture2D Texture (int width, int height, Color color)
	{
		Texture2D texture = new Texture2D (width, height);
		for (int y = 0; y < height; y++)
			for (int x = 0; x < width; x++)
				texture.SetPixel (x, y, color);
		return texture;
	}

	public static Sprite Sprite (Texture2D texture)
	{
		return UnityEngine.Sprite.Create (texture, new Rect (0, 0, texture.width, texture.height), new Vector2 (0.5f, 0.5f), 100f);
	}

	/// <summary>A picture at 100 pixels per unit, with a collider over it.</summary>
	public static T Picture<T> (string name, Texture2D texture, float x = 0f, float y = 0f) where T : Component, new()
	{
		T picture = Add<T> (name, x, y, texture.width / 100f);
		picture.gameObject.AddComponent<SpriteRenderer> ().sprite = Sprite (texture);
		return picture;
	}

	/// <summary>Sets the named inspector fields of target to the values, in order, as the scene file does.</summary>
	public static void Set (object target, string[] fields, params object[] values)
	{
		for (int i = 0; i < values.Length; i++)
			target.GetType ().GetField (fields [i]).SetValue (target, values [i]);
	}

	/// <summary>Objects with a collider in a row along y, each carrying T, inactive when hidden is set.</summary>
	public static GameObject[] Row<T> (string name, int count, float y, bool hidden = false) where T : Component, new()
	{
		GameObject[] row = new GameObject[count];
		for (int i = 0; i < count; i++) {
			row [i] = Make (name + (i + 1), -2.5f + i, y, 0.5f);
			row [i].AddComponent<T> ();
			row [i].SetActive (!hidden);
		}
		return row;
	}

	public static string[] Numbered (string prefix, int count)
	{
		string[] names = new string[count];
		for (int i = 0; i < count; i++)
			names [i] = prefix + (i + 1);
		return names;
	}

	/// <summary>Wakes the scene, then runs its first frame.</summary>
	public static void Load ()
	{
		root.SetActive (true);
		Host.Step (Frame);
	}

	public static Vector2 Screen (float x, float y)
	{
		return Camera.main.WorldToScreenPoint (new Vector3 (x, y, 0f));
	}

	public static void Tap (float x, float y)
	{
		Host.Step (Frame, Screen (x, y));
		Host.Step (Frame);
	}

	/// <summary>Holds a finger at the first point, moves it to each next one a frame at a time, then lifts it.</summary>
	public static void Drag (params Vector2[] points)
	{
		foreach (Vector2 p in points)
			Host.Step (Frame, Screen (p.x, p.y));
		Host.Step (Frame);
	}

	public static void Wait (float seconds)
	{
		for (float t = 0f; t < seconds; t += Frame)
			Host.Step (Frame);
	}
}
