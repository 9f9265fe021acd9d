using UnityEngine;

public class btnPetSelectionOpenDialog : MonoBehaviour {

	public GameObject selectionDialog;
	public GameObject petDialog;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			// Swaps the selection dialog for the pet dialog in one click.
			selectionDialog.SetActive (false);
			petDialog.SetActive (true);
		}
	}
}
