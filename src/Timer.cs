using UnityEngine;

/// <summary>
/// Counts play time for AppController.AdTimer.
/// </summary>
public class Timer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Adds real frame time, so the count keeps rising in any scene holding this object.
        AppController.AdTimer += Time.deltaTime;
	}
}
