/*
 * Plays its sound on enable when sound is on. atAnimEnd shows both hints only when spa1 is set,
 * then raises the static isMud flag and deactivates this object.
 */
using UnityEngine;

public class MudDeActivator : MonoBehaviour {
	
	
	
	public GameObject hint1;
	public GameObject hint2;
	public static bool isMud ;
	
	public bool spa1;
	// Use this for initialization
	void Start () {
		
	}
	
	void OnEnable()
	{
		if(AppController.isSound){
			if(!GetComponent<AudioSource>().isPlaying)
			{
				GetComponent<AudioSource>().Play();
			}
			
		}
	}
	
	void atAnimEnd()
	{
		if(spa1){
			hint1.SetActive(true);
			hint2.SetActive(true);
		}
		isMud = true;
		gameObject.SetActive(false);
	}
}
