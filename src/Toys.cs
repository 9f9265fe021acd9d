using UnityEngine;

/// <summary>
/// Clicking shows its toy and the dialog, and marks checklist task 6 as done. Repeat clicks do the
/// same again.
/// </summary>
public class Toys : MonoBehaviour {

	public GameObject toy;
	public GameObject toyDialog;
	// Use this for initialization
	void Start () {
		toy.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.isClicked_2D(GetComponent<Collider2D>()))
		{
			toy.SetActive(true);

			toyDialog.GetComponent<Animator>().SetTrigger("on");

			CheckListController.isTaskComplete[6] = true;
		}
	}
}
