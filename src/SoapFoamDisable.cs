using UnityEngine;

public class SoapFoamDisable : MonoBehaviour {

	public static int count;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Counts every time a foam piece is disabled; nothing here resets it.
	/// </summary>
	void OnDisable() {
		SoapFoamDisable.count++;
	}
}
