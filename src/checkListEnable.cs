using UnityEngine;

public class checkListEnable : MonoBehaviour {
	public GameObject checkList;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Opens the checklist by setting its animator flag, only while mud mode is on.
		if (Utility.isClicked_2D (GetComponent<Collider2D> ()) && MudDeActivator.isMud) {
			checkList.GetComponent<Animator>().SetBool("on",true);
		}
	}
}
