/*
 * Shows the four cat fur pieces, the four dog fur pieces and all six soap objects, then
 * deactivates its own object. HairsAppearence is private, so it can only be reached by a
 * name-based call such as SendMessage or an animation event.
 */
using UnityEngine;

public class MudDisAppear : MonoBehaviour {

	public GameObject cFurLear;
	public GameObject cFurRear;
	public GameObject cFurNeck;
	public GameObject cFurTail;
	public GameObject dFurLear;
	public GameObject dFurRear;
	public GameObject dFurNeck;
	public GameObject dFurTail;
	public GameObject soap1;
	public GameObject soap2;
	public GameObject soap3;
	public GameObject soap4;
	public GameObject soap5;
	public GameObject soap6; 

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void HairsAppearence() {
		cFurLear.SetActive (true);
		dFurLear.SetActive(true);
		cFurRear.SetActive (true);
		dFurRear.SetActive(true);
		cFurNeck.SetActive (true);
		dFurNeck.SetActive(true);
		cFurTail.SetActive (true);
		dFurTail.SetActive(true);
		soap1.SetActive (true);
		soap2.SetActive (true);
		soap3.SetActive (true);
		soap4.SetActive (true);
		soap5.SetActive (true);
		soap6.SetActive (true);
		// This object is hidden last, only after every fur and soap piece is turned on.
		this.gameObject.SetActive (false);
	}
}
