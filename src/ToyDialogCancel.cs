using UnityEngine;

public class ToyDialogCancel : MonoBehaviour {

	public GameObject toyDialog;

	// Use this for initialization
	void Start () {



	}
	
	// Update is called once per frame
	void Update () {
		
		// The dialog animator is triggered again on every click, with no check on the dialog's
		// current state.
		if(Utility.isClicked_2D(GetComponent<Collider2D>()))
		{
			toyDialog.GetComponent<Animator>().SetTrigger("on");
		}
	}
}
