/*
 * Clears the parent's Animator "on" bool on any frame this object's 2D collider is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class CloseCheckList : MonoBehaviour {

	public GameObject parent;
	void Start(){}

	
	void Update () {
		if(Utility.isClicked_2D(GetComponent<Collider2D>()))
			parent.GetComponent<Animator> ().SetBool ("on", false);
	}
}
