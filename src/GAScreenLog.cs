/*
 * On start, sends the loaded scene's name as a screen view through the Android activity that
 * GoogleAnalytics stores in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class GAScreenLog : MonoBehaviour {

	// GA log script

	private string screenName;

	void Start () {
		screenName = Application.loadedLevelName;
		GoogleAnalytics.GAActivity.Call ("generateGAScreenView", screenName);
	}

	void Update () {
	
	}
}
