/*
 * Opens the collar selection panel when clicked, provided no checklist is open and
 * MudDeActivator.isMud is true. The static isCat, which itemSelection flips, decides the stage.
 * The first stage shows the cat choices; the later stage shows the dog choices and marks checklist
 * task taskNum complete on the click itself.
 */
using UnityEngine;

public class collarSelection : MonoBehaviour {
	public GameObject selcDb;
	public GameObject cat;
	public GameObject dog;
	public static bool isCat =false;
	public int taskNum;
	// Use this for initialization
	void Start () {
		// Reset on Start so each scene load begins at the cat stage.
		isCat = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (!isCat) {
			if (Utility.isClicked_2D (GetComponent<Collider2D> ()) &&  !CheckListController.isCheckListOn &&MudDeActivator.isMud) {
				if(AppController.isSound)
				{
					GetComponent<AudioSource>().Play();
				}
				selcDb.SetActive (true);
				this.cat.SetActive (true);
			}
		} else {
			if (Utility.isClicked_2D (GetComponent<Collider2D> ()) && !CheckListController.isCheckListOn &&MudDeActivator.isMud) {
				if(AppController.isSound)
				{
					GetComponent<AudioSource>().Play();
				}
				selcDb.SetActive (true);
				dog.SetActive (true);
				CheckListController.isTaskComplete [taskNum] = true;
			}
		}
	}
}
