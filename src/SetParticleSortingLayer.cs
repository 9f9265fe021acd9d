/*
 * Applies the configured sorting layer and sorting order to this object's renderer at start, so
 * the particles draw in the chosen 2D layer.
 */
using UnityEngine;

public class SetParticleSortingLayer : MonoBehaviour {

	public string sortingLayerName;
	public int sortOrder;
		

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<Renderer>().sortingLayerName = sortingLayerName;
		gameObject.GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = sortOrder;
	}	
}
