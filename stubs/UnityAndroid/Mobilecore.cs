// Stand-in for the Mobilecore Android SDK: no network is reached and nothing is shown. It keeps
// the state of each ad unit and answers the game's listeners as the SDK would.
using System.Collections.Generic;
using UnityEngine;

namespace UnityAndroid
{
	public interface MobilecoreOnAdUnitEventListener
	{
		void OnAdUnitEvent (string adUnit, string eventType, string[] triggers);
	}

	public interface MobilecoreCallbackListener
	{
		void OnConfirmation (string responseString);
	}

	public class MobilecoreUserProperties
	{
		public int minAge;
		public int maxAge;
		public int gender;

		public void setAgeRange (int min, int max)
		{
			minAge = min;
			maxAge = max;
		}

		public void setGender (int value)
		{
			gender = value;
		}
	}

	public class MobilecoreAndroid
	{
		const string Interstitial = "ad_unit_interstitial";
		const string Stickee = "ad_unit_stickeez";
		readonly GameObject callbackObject;
		readonly string[] adUnits;
		readonly HashSet<string> ready = new HashSet<string> ();
		MobilecoreOnAdUnitEventListener listener;
		bool interstitialShowing;
		bool stickeeShowing;
		public int stickeezPosition { get; private set; }

		public MobilecoreAndroid (string devHash, int gridNestType, GameObject callbackObject, string[] adUnits)
		{
			this.callbackObject = callbackObject;
			this.adUnits = adUnits;
		}

		/// <summary>The listener hears that each ad unit is set up.</summary>
		public void SetAdUnitEventListener (MobilecoreOnAdUnitEventListener value)
		{
			listener = value;
			foreach (string unit in adUnits)
				listener.OnAdUnitEvent (unit, "AD_UNIT_INIT_SUCCEEDED", new string[0]);
		}

		public void LoadAdUnit (string adUnit, string[] triggers)
		{
			ready.Add (adUnit);
			if (listener != null)
				listener.OnAdUnitEvent (adUnit, "AD_UNIT_READY", triggers);
		}

		void Confirm (string response)
		{
			callbackObject.GetComponent<MobilecoreCallbackListener> ().OnConfirmation (response);
		}

		public void ShowInterstitial (string trigger)
		{
			if (interstitialShowing) {
				Confirm ("INTERSTITIAL_ALREADY_SHOWING");
			} else if (!ready.Remove (Interstitial)) {
				Confirm ("INTERSTITIAL_NOT_READY");
			} else {
				interstitialShowing = true;
			}
		}

		/// <summary>Closes a showing interstitial, says so and tells the listener it was dismissed; false when none shows.</summary>
		public bool OnBackPressed ()
		{
			if (!interstitialShowing)
				return false;
			interstitialShowing = false;
			Confirm ("INTERSTITIAL_BACK");
			if (listener != null)
				listener.OnAdUnitEvent (Interstitial, "AD_UNIT_DISMISSED", new string[0]);
			return true;
		}

		public void SetStickeezPosition (int position)
		{
			stickeezPosition = position;
		}

		public void ShowStickee (string trigger)
		{
			if (ready.Contains (Stickee))
				stickeeShowing = true;
		}

		public void HideStickee ()
		{
			stickeeShowing = false;
		}

		public bool IsStickeeShowing ()
		{
			return stickeeShowing;
		}

		/// <summary>Raw events come from the Android side, which is not here; there is nothing to pass them to.</summary>
		public void ProcessRawEvent (string rawEventString)
		{
		}
	}
}
