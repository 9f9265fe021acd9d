/*
 * Sets the sorting layer and order of this object's particle renderer at start. Then, immediately
 * and every changeTiming seconds after, it swaps in a material picked at random from fleeks.
 */
using UnityEngine;

public class parentParticles : MonoBehaviour {

    public string sortingLayerName;
    public int sortOrder;
    public Material[] fleeks;
    public float changeTiming;
	// Use this for initialization
    void Start () {
        this.gameObject.GetComponent<Renderer>().sortingLayerName = sortingLayerName;
        GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = sortOrder;
        InvokeRepeating("ChnageMaterial", 0, changeTiming);
        
	}
    void ChnageMaterial()
    {
        GetComponent<ParticleSystem>().GetComponent<Renderer>().material = fleeks[Random.Range(0, fleeks.Length)];
    }
	
}
