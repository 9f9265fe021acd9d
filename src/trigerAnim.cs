/*
 * Plays a cheer animation at each position in a list in turn, exposed statically so
 * ShowParticles.Celebration can start it. Start caches the list, Animator and transform in static
 * fields, fires the start trigger, then deactivates the object. PlayCheer moves to the current
 * position and fires the trigger. end advances count and calls PlayCheer again until the list is
 * exhausted, then clears play so the next PlayCheer restarts from the first position.
 */
using UnityEngine;
using System.Collections.Generic;
public class trigerAnim : MonoBehaviour {
    private static bool play=false;
    public List<Vector3> position;
    private static List<Vector3> _position;
    private static Transform _transform;
    private static int count;
	// Use this for initialization
	void Start () {
        _position = position;
        anim = GetComponent<Animator>();
        anim.SetTrigger("start");
        _transform=transform;
        this.gameObject.SetActive(false);
    }
    private static Animator anim=null;
	// Update is called once per frame
	void Update () {
	    
	}
    public static void PlayCheer() {
        if (play == false)
        {
            count = 0;
            _transform.position = _position[count];
            anim.SetTrigger("start");
            play = true;
        }
        else {
            _transform.position = _position[count];
            anim.SetTrigger("start");
            play = true;

        }
    }
    void end() {
        count++;
        if (count < _position.Count)
        {
            PlayCheer();
        }
        else {
            play = false;
        }
    }
}
