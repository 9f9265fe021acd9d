/*
 * Spawns a garbage prefab at InitialPos after waitTime seconds, then tries again every 30 seconds.
 * A spawn happens only while the static isReadyToGarbage flag is set, and each spawn clears that
 * flag; OnEnable sets it again.
 */
using UnityEngine;

public class GenerateGarbage : MonoBehaviour {

	public static bool isReadyToGarbage = true;
	public Sprite[] garbageSp;
	public GameObject garbagePrefab;
	public Vector3 InitialPos;
	public float waitTime;

	private void OnEnable(){
		isReadyToGarbage = true;
	} 

	// Use this for initialization
	void Start () {
		InvokeRepeating("generateIt",waitTime,30f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void generateIt()
	{
		if(isReadyToGarbage)
		{
			GameObject obj = (GameObject)Instantiate(garbagePrefab,InitialPos,transform.rotation);
			// Integer Random.Range excludes its upper bound, so only sprites 0 to 2 of garbageSp
			// are picked.
			obj.GetComponent<SpriteRenderer>().sprite = garbageSp[Random.Range(0,3)];
			isReadyToGarbage = false;

			if (AppController.isSound) {
				if (!GetComponent<AudioSource> ().isPlaying) {
					GetComponent<AudioSource> ().Play ();
				}	
			}
		}

	}
}
