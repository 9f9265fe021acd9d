using UnityEngine;

public class branchesAnimDone : MonoBehaviour {
	public GameObject branch;
	public static int count = 0;
	// Use this for initialization
	void Start () {
		branchesAnimDone.count = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Animation event that swaps this animated branch for the static one; the resulting OnDisable
	/// bumps the shared count.
	/// </summary>
	void BranchDrop() {
		branch.SetActive (true);
		this.gameObject.SetActive (false);
	}
	/// <summary>
	/// broomActivation waits for this counter to reach 4.
	/// </summary>
	void OnDisable() {
		branchesAnimDone.count ++;
	}

}
