using UnityEngine;

public class EscapeScript : MonoBehaviour {

	public GameObject rateUs;
	public GameObject quitDialog;
	public Color myColor;
	public int nextLevel = 1;
	public bool isBackAllow = true;

	public static bool isBackDialogOpen = false;

	void OnEnable()
	{
		// isBackDialogOpen is static, so it is reset here to make the first back press open a
		// dialog.
		isBackDialogOpen = false;
	}

	// Use this for initialization
	void Start () {
		// 0.5625 is a 9:16 portrait aspect.
		Camera.main.aspect = 0.5625f;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	// Update is called once per frame
	void Update () {
		// The back key is ignored while a dialog or an ad shows, or when back is disabled.
		if (!AppController.isDialogue && !AppController.isAdShowing && isBackAllow == true && Input.GetKeyUp(KeyCode.Escape))
		{
			// A nextLevel of 1 toggles the rate or quit dialog, and any other value loads that
			// scene.
			if (nextLevel == 1) {
				
				// An unset RateUs reads 0, so the rate dialog is shown until it is set.
				if (PlayerPrefs.GetInt ("RateUs") == 0) {
					if (isBackDialogOpen == false) {
						if (rateUs) {
							rateUs.SetActive (true);
							isBackDialogOpen = true;
						}
					} else {
						if (rateUs) {
							rateUs.SetActive (false);
							isBackDialogOpen = false;
						}
					}
				} else {
					if (isBackDialogOpen == false) {
						if (quitDialog) {
							quitDialog.SetActive (true);
							isBackDialogOpen = true;
						}
					} else {
						if (quitDialog) {
							quitDialog.SetActive (false);
							isBackDialogOpen = false;
						}
					}
				}
			} else {
				Application.LoadLevel (nextLevel);
			}
		}
	}
}
