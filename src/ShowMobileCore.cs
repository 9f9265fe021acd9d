using UnityEngine;
using UnityEngine.UI;

public class ShowMobileCore : MonoBehaviour {

	//script to show/hide mobilecore sticken
	MobilecoreExample mobileCore;
	public bool isMobileCoreAllow = true;


	void Awake () {
		// Needs an object named "MobileCore" with MobilecoreExample, or Find returns null and this
		// throws.
		mobileCore = GameObject.Find ("MobileCore").GetComponent<MobilecoreExample> ();

		//show mobilecore if allowed else hide it
		if (isMobileCoreAllow) {
			mobileCore.ShowStickee ();
		} else {
			mobileCore.HideStickee ();
		}
	}

	void Update () {
	
	}
}
