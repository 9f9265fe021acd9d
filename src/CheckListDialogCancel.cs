/*
 * Clears the checklist dialog Animator's "on" bool whenever this object's 2D collider is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckListDialogCancel : MonoBehaviour {

	public GameObject checkListDialog;
	void Start(){}

	
	void Update () {
		if(Utility.isClicked_2D(GetComponent<Collider2D>()))
			checkListDialog.GetComponent<Animator> ().SetBool ("on", false);
	}
}
