using UnityEngine;

public class crossCliecked : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame

	void Update () 
	{
		// Closes the dialogue: clears the dialogue flag so other buttons react again, then hides
		// the parent after its one-second exit animation.
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) 
		{
			Debug.Log("hi");
			AppController.isDialogue=false;
			transform.parent.gameObject.GetComponent<Animator>().SetTrigger("up");
			Invoke("Fun",1f);
		}	
	}

	void Fun()
	{
		transform.parent.gameObject.SetActive(false);
	}
	
}
