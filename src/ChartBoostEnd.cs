/*
 * Shows the GameLoopEnd ad in Awake, or the AdMob fallback when none is cached. It then sets
 * AppController.chartBoostMainMenu so that the next ChartBoostCall.Start also shows a main-menu
 * ad. Start requests a new GameLoopEnd cache if none is ready.
 */
using UnityEngine;

public class ChartBoostEnd : MonoBehaviour {

	void Awake () {
        if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.GameLoopEnd))
        {
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.GameLoopEnd);
        }
        else
        {
            GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
        }
        AppController.chartBoostMainMenu = true;
    }

    void Start()
    {
        if (!ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.GameLoopEnd))
        {
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.GameLoopEnd);
        }
    }

        // Update is called once per frame
        void Update () {
        
	}
}
