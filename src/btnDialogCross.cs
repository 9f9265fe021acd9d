using UnityEngine;

/// <summary>
/// Clicking the cross starts the dialog's closing animation instead of hiding the dialog directly.
/// </summary>
public class btnDialogCross : MonoBehaviour {

	public GameObject Dilog;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			Dilog.GetComponent<Animator> ().SetTrigger ("end");
		}
	}
}
