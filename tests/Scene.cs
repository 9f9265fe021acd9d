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
