/*
 * Stores level unlock flags in PlayerPrefs under "levelStatus" plus the level number. It shows a
 * lock overlay on a locked level and, on click, loads the level's scene only when the level is
 * unlocked.
 */
using UnityEngine;

public class LevelUnlock : MonoBehaviour {

	public int levelNo;
	public int sceneNo;
	public GameObject locky;
	public Color mycolor;

	// Use this for initialization
	void Start () {
	
		// Level 1 is unlocked whenever any level button starts.
		setLevelStatus (1);

		if (getLevelStatus (levelNo) == 1) {
			locky.SetActive (false);
		} else {
			locky.SetActive (true);
		}

	}
	
	// Update is called once per frame
	void Update () {
		if (getLevelStatus (levelNo) == 1) {
			if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
				AutoFade.LoadLevel (sceneNo, 0.3f, 0.3f, mycolor);
				Utility.SoundPollInitCall ();
			}
		}
	}

	public static void setLevelStatus(int LNo)
	{
		PlayerPrefs.SetInt ("levelStatus"+ LNo, 1);
		PlayerPrefs.Save ();
	}

	public static int getLevelStatus(int LNo)
	{
		return PlayerPrefs.GetInt ("levelStatus" + LNo);
	}
}
