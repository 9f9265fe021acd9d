/*
 * Holds name-invoked scissor animation methods. CatCutting and DogCutting show the drag scissors
 * again, disable and hide the matching collider object, hide the animation, and set the static
 * Iscat or Isdog flag that scissors also reads and resets. Each hair method hides one fur piece:
 * the cat's for hair1 to hair4 and the dog's for hair5 to hair9. Once both flags are set, Update
 * disables the drag scissors' collider.
 */
using UnityEngine;

public class scissorAnim : MonoBehaviour {
	public GameObject scissorforDrag;
	public GameObject scissoranim;
	public GameObject catCol;
	public GameObject dogCol;
	public static bool Iscat;
	public static bool Isdog;
	public GameObject cFurLear;
	public GameObject cFurRear;
	public GameObject cFurNeck;
	public GameObject cFurTail;
	public GameObject dFurLear;
	public GameObject dFurRear;
	public GameObject dFurNeck;
	public GameObject dFurTail;
	public GameObject dFurHead;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Iscat && Isdog) {
			scissorforDrag.GetComponent<Collider2D> ().enabled = false;
				}
	}

	void CatCutting() {
		scissorforDrag.GetComponent<Renderer>().enabled=true;
		// The collider is disabled before catCol is deactivated, so it stays off even if the
		// object is activated again.
		catCol.GetComponent<Collider2D>().enabled =false;
		catCol.SetActive(false);
		scissoranim.SetActive(false);
		Iscat = true;
	}
	
	void DogCutting() {
		scissorforDrag.GetComponent<Renderer>().enabled=true;
		dogCol.GetComponent<Collider2D>().enabled =false;
		dogCol.SetActive(false);
		Isdog = true;
		scissoranim.SetActive(false);
	}
	void hair1(){
		cFurLear.SetActive (false);
		
		
	}
	void hair2(){
		cFurRear.SetActive (false);
	}
	void hair3(){
		cFurNeck.SetActive (false);
	}
	void hair4(){
		cFurTail.SetActive (false);
	}
	void hair5(){
		dFurNeck.SetActive (false);
	}
	void hair6(){
		dFurRear.SetActive (false);
	}
	void hair7(){
		dFurLear.SetActive (false);
	}
	void hair8(){
		dFurHead.SetActive (false);
	}
	void hair9(){
		dFurTail.SetActive (false);
	}
}
