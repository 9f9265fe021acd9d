/*
 * Handles Chartboost interstitial caching and the main-menu ad. Awake requests a cache for the
 * MainMenu, GameLoopEnd and Static locations wherever none is ready. Start shows a main-menu ad
 * only when AppController.chartBoostMainMenu is set, which ChartBoostEnd does. If no MainMenu ad
 * is cached, Start calls ShowInterstitial on the AdMob object instead.
 */
using UnityEngine;

public class ChartBoostCall : MonoBehaviour {

        void Awake()
        {
        if (!ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.MainMenu))
        {
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.MainMenu);
        }
        if (!ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.GameLoopEnd))
        {
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.GameLoopEnd);
        }
        if (!ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Static))
        {
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Static);
        }
    }
	// Use this for initialization
	void Start () {
        // The flag is cleared after one attempt, so each time ChartBoostEnd sets it, at most one
        // main-menu ad is shown.
        if (AppController.chartBoostMainMenu)
        {
            if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.MainMenu))
            {
                ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.MainMenu);
            }
            else
            {
                // Needs a scene object named AdMob with a GoogleMobileAdsDemoScript; if Find
                // returns null, this line throws.
                GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
            }
            AppController.chartBoostMainMenu = false;
        }
        if (!ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.MainMenu))
        {
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.MainMenu);
        }
    }
        
        // Update is called once per frame
	void Update () {
	}

    /// <summary>
    /// Shows the ad only if a MainMenu ad is cached, with no fallback and without touching the
    /// flag.
    /// </summary>
    void ShowChartBoostMainMenu()
    {
        if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.MainMenu))
        {
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.MainMenu);
        }
    }
}
