/*
 * On click, stores petNumber as the chosen cat or dog and plays the matching dialog's end
 * animation. It then refreshes the pets shown through petActivaator.
 */
using UnityEngine;

public class btnPetSelection : MonoBehaviour {

	public int petNumber;
	public bool isCat;
	public GameObject catDialog;
	public GameObject dogDialog;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			if (isCat == true) {
				petActivaator.CatNumber = petNumber;
				catDialog.GetComponent<Animator> ().SetTrigger ("end");
			} else {
				petActivaator.DogNumber = petNumber;
				dogDialog.GetComponent<Animator> ().SetTrigger ("end");
			}
			ShowParticles.ClickCall (transform.position);
			petActivaator.ActivePets ();
			// Clearing this flag lets the selection button open the dialog again.
			btnOpenselection.IsSelecctionOpen = false;
		}
	}
}
