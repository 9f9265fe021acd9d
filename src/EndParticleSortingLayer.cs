/*
 * Puts its particle renderer on sorting layer fg++ at order 8 and plays its sound on enable when
 * sound is on.
 */
using UnityEngine;
using ChartboostSDK;

public class EndParticleSortingLayer : MonoBehaviour {

	public int sceneNo;

	// Use this for initialization
	void Start () {
		GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = "fg++";
		GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 8;
	}

	void OnEnable()
	{
		if(AppController.isSound){
			if(!GetComponent<AudioSource>().isPlaying)
			{
				GetComponent<AudioSource>().Play();
			}
			
		}
	}
	void atAnimEnd()
	{
		AppController.AdTimer = 0f;
		// Resets AppController.AdTimer. Shows a Chartboost GameLoopEnd interstitial if one is
		// available, or else the one from the AdMob object, then loads scene sceneNo.
		if (Chartboost.hasInterstitial(CBLocation.GameLoopEnd )) {
			Chartboost.showInterstitial(CBLocation.GameLoopEnd);
		} else {
			GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
		}
		AppController.chartBoostMainMenu = true;
		Application.LoadLevel (sceneNo);
	}
}
