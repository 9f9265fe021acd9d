using UnityEngine;

/// <summary>
/// Input helpers over the frame's touches and the 2D colliders under them.
/// </summary>
public static class Utility {

	/// <summary>
	/// A touch is there this frame, its Ended frame included.
	/// </summary>
	public static bool isTouched()
	{
		return Input.touchCount > 0;
	}

	public static bool isTouchedDown()
	{
		return Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Began;
	}

	/// <summary>
	/// Canceled when there is no touch i, so a lost finger drops a drag.
	/// </summary>
	public static TouchPhase getTouched_Phase2D(int i)
	{
		if (i < Input.touchCount)
			return Input.GetTouch (i).phase;
		return TouchPhase.Canceled;
	}

	/// <summary>
	/// The world point under the first touch.
	/// </summary>
	public static Vector2 getPositionVector2()
	{
		return Camera.main.ScreenToWorldPoint (Input.mousePosition);
	}

	/// <summary>
	/// The screen point of the first touch, at depth z.
	/// </summary>
	public static Vector3 getPositionVector3(int z)
	{
		return new Vector3 (Input.mousePosition.x, Input.mousePosition.y, z);
	}

	public static bool isClicked_2D(Collider2D c)
	{
		return isTouchedDown () && Physics2D.OverlapPoint (getPositionVector2 ()) == c;
	}

	public static bool isClickedUp_2D(Collider2D c)
	{
		return getTouched_Phase2D (0) == TouchPhase.Ended && Physics2D.OverlapPoint (getPositionVector2 ()) == c;
	}

	/// <summary>
	/// The pick-up sound: clip 0 of the scene's sound player, once.
	/// </summary>
	public static void SoundPollInitCall()
	{
		if (AppController.isSound)
			soundHandLer.playClip (0, false);
	}
}
