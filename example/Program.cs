/*
 * Runs the game's main-menu scripts without Unity and prints what they do. Main resets the host,
 * then BuildMenu makes the menu scene and fills the static object fields that State reads later,
 * so BuildMenu must run before any State call. Main then turns each command-line input into
 * frames. After each input it runs a further second of idle frames and prints one line of state.
 */
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Does Unity's part for the main menu: builds the menu's objects with the game's scripts, steps
/// frames with the taps (screen pixels) and back presses given on the command line, and prints
/// what the game did after each.
/// </summary>
public static class Program
{
	/// <summary>
	/// One frame is 1/30 s of game time, so the 30 idle frames after each input make exactly one
	/// second.
	/// </summary>
	const float Frame = 1f / 30f;
	static GameObject lock1, lock2, rateUs, quitDialog;

	public static int Main (string[] args)
	{
		if (args.Length == 0) {
			Console.WriteLine ("usage: tap X Y | back, in order (screen 1080 x 1920: level 1 at 540 1248, level 2 at 540 672, sound at 924 1728)");
			return 1;
		}
		// Reset clears every object and sets level 0, which State reports as nothing loaded; it
		// must come before BuildMenu.
		Host.Reset (Path.Combine (Path.GetTempPath (), "pet-game-prefs.txt"));
		BuildMenu ();
		for (int i = 0; i < args.Length; i++) {
			string said;
			float x, y;
			if (args [i] == "back") {
				said = "back";
				// A back press takes one word and holds the back key for a single frame with no
				// finger.
				Host.Step (Frame, true);
			} else if (args [i] == "tap" && i + 2 < args.Length && float.TryParse (args [i + 1], out x) && float.TryParse (args [i + 2], out y)) {
				Vector2 p = new Vector2 (x, y);
				said = "tap " + args [i + 1] + " " + args [i + 2];
				// Skips over X and Y so that the loop's i++ lands on the next word: for "tap 540
				// 1248 back", i goes 0, 2, then 3.
				i += 2;
				// The finger is down for one frame, then a frame with no finger follows, so the
				// tap lasts one frame.
				Host.Step (Frame, p);
				Host.Step (Frame);
			} else {
				// A bad word, or a tap with X or Y missing or not a number, stops the run with 1;
				// lines already printed stay.
				Console.Error.WriteLine ("not an input: " + args [i]);
				return 1;
			}
			for (int f = 0; f < 30; f++)
				Host.Step (Frame);
			Console.WriteLine (said + ": " + State ());
		}
		return 0;
	}

	/// <summary>
	/// A null parent makes a root object; a size of 0 adds no collider, so no tap can hit that
	/// object.
	/// </summary>
	static GameObject Make (string name, GameObject parent, float x, float y, float size)
	{
		GameObject g = new GameObject (name);
		g.transform.parent = parent == null ? null : parent.transform;
		g.transform.position = new Vector3 (x, y, 0f);
		if (size > 0f)
			g.AddComponent<BoxCollider2D> ().size = new Vector2 (size, size);
		return g;
	}

	/// <summary>The menu as the scene holds it; its objects wake together when it loads.</summary>
	static void BuildMenu ()
	{
		GameObject scene = new GameObject ("Menu");
		// The scene stays inactive while components are added, so none of its scripts run until it
		// is activated at the end.
		scene.SetActive (false);
		Make ("AppController", scene, 0f, 0f, 0f).AddComponent<AppController> ();
		GameObject player = Make ("SoundHandler", scene, 0f, 0f, 0f);
		player.AddComponent<AudioSource> ();
		// Clip 0 is the one Utility.SoundPollInitCall plays.
		player.AddComponent<soundHandLer> ().sound = new AudioClip[] { new AudioClip ("pick", 0.5f) };
		Make ("GamePlayM", scene, 0f, 0f, 0f).AddComponent<SoundInit> ().SoundClip = new AudioClip ("music", 60f);
		lock1 = Level (scene, 1, 3, 1.5f);
		lock2 = Level (scene, 2, 4, -1.5f);
		sound button = Make ("Sound", scene, 2f, 4f, 1f).AddComponent<sound> ();
		button.gameObject.AddComponent<SpriteRenderer> ();
		button.onSprite = new Sprite { name = "sound on" };
		button.offSprite = new Sprite { name = "sound off" };
		EscapeScript escape = Make ("Escape", scene, 0f, 0f, 0f).AddComponent<EscapeScript> ();
		escape.rateUs = rateUs = Make ("RateUs", scene, 0f, 0f, 0f);
		escape.quitDialog = quitDialog = Make ("Quit", scene, 0f, 0f, 0f);
		rateUs.SetActive (false);
		quitDialog.SetActive (false);
		ShowParticles particles = Make ("Particles", scene, 0f, 0f, 0f).AddComponent<ShowParticles> ();
		// Nine inactive burst objects, each a child of the Particles object.
		particles.particles = new GameObject[9];
		for (int i = 0; i < 9; i++) {
			particles.particles [i] = Make ("Burst" + i, particles.gameObject, 0f, 0f, 0f);
			particles.particles [i].SetActive (false);
		}
		scene.SetActive (true);
		// One frame here lets every script run Start before the first input.
		Host.Step (Frame);
	}

	/// <summary>
	/// The lock is a child of the level object at the same y; it is returned so that State can show
	/// whether it is visible.
	/// </summary>
	static GameObject Level (GameObject scene, int levelNo, int sceneNo, float y)
	{
		LevelUnlock level = Make ("Level" + levelNo, scene, 0f, y, 2f).AddComponent<LevelUnlock> ();
		level.levelNo = levelNo;
		level.sceneNo = sceneNo;
		level.locky = Make ("Lock" + levelNo, level.gameObject, 0f, y, 0f);
		return level.locky;
	}

	static string State ()
	{
		string level = Application.loadedLevel == 0 ? "nothing loaded" : "level scene " + Application.loadedLevel + " loaded";
		// When lock1 tests false, as after a level load removes the menu, only "menu unloaded" is
		// printed and lock2 is not read.
		string locks = lock1 ? "lock 1 " + (lock1.activeSelf ? "shown" : "hidden") + ", lock 2 " + (lock2.activeSelf ? "shown" : "hidden") : "menu unloaded";
		// If both dialogs are shown, "rate us" is printed.
		string dialog = rateUs && rateUs.activeSelf ? "rate us" : quitDialog && quitDialog.activeSelf ? "quit" : "none";
		return level + "; " + locks + "; sound " + (AppController.isSound ? "on" : "off") + "; dialog " + dialog;
	}
}
