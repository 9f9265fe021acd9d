/*
 * Static music player. Start copies the inspector clips into a static list and stores this
 * AudioSource. playClip then plays a clip by index, looping by default, only while
 * AppController.isMusic is set, and stopSound stops it. Both rely on an instance having run Start.
 */
using UnityEngine;
using System.Collections.Generic;
public class soundHandLer : MonoBehaviour {
	private static List<AudioClip> _sound;
	public AudioClip[] sound;
	private static AudioSource source;

	

	// Use this for initialization
	void Start () {
		_sound = new List<AudioClip> ();
		source = this.GetComponent<AudioSource>();
		foreach (AudioClip s in sound) {
			_sound.Add(s);
		}
	}


	// Update is called once per frame
	void Update () {
		
	}
	public static void playClip(int index, bool isLoop = true){
		
		if (AppController.isMusic) {
			source.clip = _sound [index];
			if (isLoop) {
				source.loop = true;
			} else {
				source.loop = false;
			}


			source.GetComponent<AudioSource>().Play ();

		}

	}
	public static void stopSound()
	{
		source.GetComponent<AudioSource>().Stop();
	}

}
