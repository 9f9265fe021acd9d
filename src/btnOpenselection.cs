using UnityEngine;

public class btnOpenselection : MonoBehaviour {

	public static bool IsSelecctionOpen;
	public GameObject SelectionDialog;

	// Use this for initialization
	void Start () {
		// The flag is static and outlives scenes, so it is cleared on load.
		IsSelecctionOpen = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Ignored until dragging is allowed and while a selection is already open.
		if (DrageEating.isDrageAllowed && IsSelecctionOpen == false) {
			if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
				IsSelecctionOpen = true;
				SelectionDialog.SetActive (true);
			}
		}
	}
}
