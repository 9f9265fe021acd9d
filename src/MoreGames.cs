using UnityEngine;
using static GoogleAnalytics;

public class MoreGames : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Ignored while a dialog or an ad shows. The tap is logged before the store opens.
		if (!AppController.isDialogue && !AppController.isAdShowing) {
			if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
				// For Tracking.
				GAActivity.Call("generateGAEvent", "UX", "touch", "MoreGames", null);
				Application.OpenURL ("market://search?q=pub:Example+Studio");
			}
		}
	}
}
