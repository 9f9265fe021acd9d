/*
 * Shows one cat and one dog from arrays set in the inspector. Start copies them to static fields
 * so other scripts can call the static ActivePets.
 */
using UnityEngine;

public class petActivaator : MonoBehaviour {

	public static int CatNumber;
	public static int DogNumber;
	public GameObject[] dog;
	public GameObject[] cat;
	public static GameObject[] _cat;
	public static GameObject[] _dog;

	// Use this for initialization
	void Start () {
		// The default picks are cat index 2 and dog index 1, so the cat array needs at least three
		// entries and the dog array at least two.
		CatNumber = 2;
		DogNumber = 1;
		_cat = this.cat;
		_dog = dog;
		ActivePets ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public static void ActivePets()
	{
		foreach (GameObject g in _cat) {
			g.SetActive (false);
		}

		foreach (GameObject g in _dog) {
			g.SetActive (false);
		}

		_dog [DogNumber].SetActive (true);
		_cat [CatNumber].SetActive (true);
	}
}
