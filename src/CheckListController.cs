using UnityEngine;
using UnityEngine.UI;


public class CheckListController : MonoBehaviour {

	public static bool isCheckListOn;
	public static bool isToyListOn;

	/// <summary>
	/// Static, so task state is shared by all instances and outlives scene loads; OnEnable resets
	/// it.
	/// </summary>
	public static bool[] isTaskComplete = new bool[7];

	public GameObject bubbles;

	public GameObject[] tick = new GameObject[7];

	void OnEnable () 
	{
		//check list off on startup
		isCheckListOn = false;

		isToyListOn = false;
		//initial value
		for (int i = 0; i < isTaskComplete.Length; i++) {
			isTaskComplete [i] = false;
			// tick needs at least seven entries, one per task, in the same order as
			// isTaskComplete.
			tick [i].SetActive (false);
		}
	}
	
	void Start (){
	}

	void Update () {

		//If all tick become true display bubbles
		if (isTaskComplete [0] && 
			isTaskComplete [1] && 
			isTaskComplete [2] && 
			isTaskComplete [3] && 
			isTaskComplete [4] && 
			isTaskComplete [5] && 
			isTaskComplete [6]) {
			// Bubbles are only ever switched on here, never hidden again.
			bubbles.SetActive (true);
		} 
	} 

	void checkTheList()
	{
		for (int i = 0; i < isTaskComplete.Length; i++) {
			if (isTaskComplete [i]) {
				tick [i].SetActive (true);
				//play a bling bling sound when you make tick
				if (AppController.isSound && !GetComponent<AudioSource> ().isPlaying)
					GetComponent<AudioSource> ().Play ();
			}
		}
	}

	void checkListOff()
	{
		isCheckListOn = false; 
	}

	void checkListOn()
	{ 
		isCheckListOn=true;
	 
	}

}
