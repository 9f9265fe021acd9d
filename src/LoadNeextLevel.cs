using UnityEngine;

/// <summary>
/// Helpers fed from outside by name, as animation events would be.
/// </summary>
public class LoadNeextLevel : MonoBehaviour {
    public AudioClip[] array;
    
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void LevelToLoad()
    {
        // Loads the scene at build index 1.
        Application.LoadLevel(1);
    }

    void PlaySound(int i)
    {
        // Index must be within array, or this throws.
        GetComponent<AudioSource>().PlayOneShot(array[i]);
    }
    void StopSound()
    {
        GetComponent<AudioSource>().Stop();
    }
}
