using UnityEngine;
using UnityEngine.SceneManagement;

public class changeLevel : MonoBehaviour {
	
	public int sceneNum;
	private float counter;
	public float TimeDelay = 5.0f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		counter += Time.deltaTime;
		// TimeDelay is in seconds because counter sums Time.deltaTime; default five seconds.
		if(counter >= TimeDelay)
		{
			Application.LoadLevel(sceneNum);
		}
	}
}
