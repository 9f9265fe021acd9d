using UnityEngine;
using System.Collections;

/// <summary>
/// The game's shared state, kept in static fields so every scene's scripts read the same values.
/// </summary>
public class AppController : MonoBehaviour {

	public static bool isSound = true;
	public static bool isMusic = true;
	public static bool isDialogue;
	public static bool isAdShowing;
	public static bool isFloodFIll;
	public static bool isReadyToPaint;
	public static bool isMagicStick;
	public static int paintColorSelected;
	public static ArrayList allItemsSpawn = new ArrayList ();
	public static float AdTimer;
	public static bool chartBoostMainMenu;

	/// <summary>
	/// Screen pixels across a sprite texture w pixels wide; the scripts make their sprites at 100
	/// pixels per unit.
	/// </summary>
	public static float getMWidth(float w)
	{
		return Camera.main.WorldToScreenPoint (new Vector3 (w / 100f, 0f, 0f)).x - Camera.main.WorldToScreenPoint (Vector3.zero).x;
	}

	public static float getMHeight(float h)
	{
		return Camera.main.WorldToScreenPoint (new Vector3 (0f, h / 100f, 0f)).y - Camera.main.WorldToScreenPoint (Vector3.zero).y;
	}

	/// <summary>
	/// Texture pixels across x screen pixels: the inverse of getMWidth.
	/// </summary>
	public static float getRWidth(float x)
	{
		return x / getMWidth (1f);
	}

	/// <summary>
	/// Texture pixels across y screen pixels: the inverse of getMHeight.
	/// </summary>
	public static float getRHeight(float y)
	{
		return y / getMHeight (1f);
	}
}
