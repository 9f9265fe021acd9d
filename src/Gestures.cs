/*
 * Detects vertical swipes from touch input and raises the static ups and downs flags for other
 * code to read; OnEnable clears both. Each moved touch is compared with its last position, and a
 * vertical step longer than the drag threshold adds Up or Down to movements. The list is cleared
 * when a touch ends.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class Gestures : MonoBehaviour {

	public static bool ups = false;
	public static bool downs = false;

	private Vector2 fingerStart;
	private Vector2 fingerEnd;
	private float dragDistance;

	public List<Movement> movements = new List<Movement>();

	void OnEnable()
	{
		ups = false;
		downs = false;
	}

	// Use this for initialization
	void Start () {
		// This is integer arithmetic, so a screen 1920 pixels high gives a threshold of 96 pixels.
		dragDistance = Screen.height * 5 / 100; //5 percent of the screen height
	}
	
	// Update is called once per frame
	void Update () {

		if (!AppController.isDialogue) {
			foreach (Touch t in Input.touches) {

				if (t.phase == TouchPhase.Began && !AppController.isDialogue) {
					fingerStart = t.position;
					fingerEnd = t.position;
				}

				if (t.phase == TouchPhase.Moved && !AppController.isDialogue) {
					fingerEnd = t.position;

					//Up or down?
					if (Mathf.Abs (fingerStart.x - fingerEnd.x) > Mathf.Abs (fingerStart.y - fingerEnd.y)) {
						//Something like left or right
					} else {

						if (Mathf.Abs (fingerEnd.y - fingerStart.y) > dragDistance) {
							if (fingerEnd.y - fingerStart.y > 1f) {
								movements.Add (Movement.Up);
								ups = true;
	
							} else if (fingerEnd.y - fingerStart.y < -1f) {
								movements.Add (Movement.Down);
								downs = true;
							}
						}
					}

					// Moving the start point after each move measures each step rather than the
					// whole swipe, so a slow swipe whose steps all stay under the threshold never
					// registers.
					fingerStart = t.position;
				}

				if (t.phase == TouchPhase.Ended) {
					fingerStart = Vector2.zero;
					fingerEnd = Vector2.zero;
					movements.Clear ();
				}
			}
		}
	}

	/// <summary>
	/// Returns true only when the lengthOfPattern entries starting at startIndex match
	/// movementToCheck in order; a list too short for the range returns false.
	/// </summary>
	bool CheckForPatternMove(int startIndex, int lengthOfPattern, List<Movement> movementToCheck)
	{
		if (lengthOfPattern > movements.Count)
		{ 
			return false; 
		}

		if (startIndex + lengthOfPattern > movements.Count)
		{
			return false; 
		}

		List<Movement> listToCheck = new List<Movement>();
		for (int i = startIndex; i < (startIndex + lengthOfPattern); i++)
		{
			listToCheck.Add (movements[i]);
		}

		return listToCheck.SequenceEqual (movementToCheck);
	}

	public enum Movement
	{ 
		Up,
		Down
	}
}
