using UnityEngine;

public class spawnItem : MonoBehaviour {

	public GameObject itemToBeSpawn;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Spawns the sticker at the origin with z -2 and records it so remover and setNewPainting can
	/// destroy it later.
	/// </summary>
	public void itemSpawn()
	{
		ShowParticles.ClickCall (this.transform.position);
	    if(AppController.isSound)
        {
			GetComponent<AudioSource>().Play();
		}
		GameObject item = Instantiate (itemToBeSpawn, new Vector3 (0, 0, -2), Quaternion.identity) as GameObject;

		AppController.allItemsSpawn.Add (item);

	}
}
