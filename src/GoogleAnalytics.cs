/*
 * Fetches the current Android activity in Awake and keeps it statically, so scripts such as
 * GAScreenLog can later call Java methods on it.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoogleAnalytics : MonoBehaviour {

	public static AndroidJavaClass GAClass;
	public static AndroidJavaObject GAActivity;

	void Awake () {
		GAClass = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		GAActivity = GAClass.GetStatic <AndroidJavaObject> ("currentActivity");
	}

	void Update () {
	}
}
