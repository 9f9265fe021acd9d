using UnityEngine;

public class SoundInit : MonoBehaviour {

	public AudioClip SoundClip;
	private AudioSource SoundSource;
	public static bool AudioBegin = false;

	// Use this for initialization
	void Awake () {

		// With music off, nothing is created and AudioBegin stays false.
		if (AppController.isMusic) {
			// The static flag keeps a single music object across scenes. Audio clears it to
			// restart the music.
			if (!AudioBegin) {
				DontDestroyOnLoad (gameObject);

				SoundSource = gameObject.AddComponent<AudioSource> ();
				SoundSource.loop = true;
				SoundSource.clip = SoundClip;
				SoundSource.volume = 0.8f;
				SoundSource.Play ();

				AudioBegin = true;
			} 
		}
	}

	// Use this for initialization
	void Start () 
	{
	}

	// Update is called once per frame
	void Update () 
	{
	}
}
