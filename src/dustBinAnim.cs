/*
 * Runs the dust bin. Start plays its move-in animation, and name-invoked methods remove garbage
 * and hide children 2 and 3. Once both children are hidden, Update clears
 * CheckListController.isCheckListOn and resets both flags.
 */
using UnityEngine;

public class dustBinAnim : MonoBehaviour {
	private GameObject garbag;
	public static bool isChildHidden,isLastChildHidden;
	void Awake()
	{

	}

	// Use this for initialization
	void Start () {
		dustBinAnim.isChildHidden = false;
		dustBinAnim.isLastChildHidden = false;
		gameObject.GetComponent<Animator>().SetBool("movIn",true);
	}
	
	// Update is called once per frame
	void Update () {
		if (dustBinAnim.isChildHidden && dustBinAnim.isLastChildHidden) {
			CheckListController.isCheckListOn = false;
			dustBinAnim.isChildHidden = false;
			dustBinAnim.isLastChildHidden =false;
		}
	}

	void DestroyGarbage(){
		// Only one object with the garbage tag is looked up per call.
		garbag = GameObject.FindGameObjectWithTag ("garbage");
		if (garbag != null) {
			// Garbage that is not inside the bin is kept, but isReadyToGarbage is still set
			// whenever a tagged object was found.
			if (garbag.GetComponent<GarbageAnimController> ().insideBin) {
				Destroy (garbag);

			}
			GenerateGarbage.isReadyToGarbage = true;
		}
	}

	void DestroyChild() {
		if (transform.childCount > 0 ) {
			gameObject.transform.GetChild(2).gameObject.SetActive(false);
			isChildHidden = true;
		
		}
	}
	void DestroylastChild() {
		if (transform.childCount > 0 ) {
		gameObject.transform.GetChild(3).gameObject.SetActive(false);
			isLastChildHidden = true;
		}
	}
}
