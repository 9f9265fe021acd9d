using UnityEngine;
using System.Collections;

public class resetter : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Restores scene defaults: flood fill on, no colour chosen (-1), and a fresh empty sticker
		// list.
		AppController.isFloodFIll = true;
		AppController.isReadyToPaint = false;
		AppController.paintColorSelected = -1;
		AppController.allItemsSpawn = null;
		AppController.allItemsSpawn = new System.Collections.ArrayList();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
