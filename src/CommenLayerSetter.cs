/*
 * Moves this particle system's renderer onto the "fg++" sorting layer at order 8 once on start.
 */
using UnityEngine;
using UnityEngine.UI;

public class CommenLayerSetter : MonoBehaviour {
	void Start () {
		this.GetComponent<ParticleSystem> ().GetComponent<Renderer>().sortingLayerName = "fg++";
		this.GetComponent<ParticleSystem> ().GetComponent<Renderer>().sortingOrder = 8;
	}
}
