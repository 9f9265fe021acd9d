// Stand-in for the Chartboost SDK: no network is reached. Each location holds at most one ad,
// made ready by cacheInterstitial and used up by showInterstitial.
using System.Collections.Generic;

namespace ChartboostSDK
{
	public class CBLocation
	{
		readonly string name;

		CBLocation (string name)
		{
			this.name = name;
		}

		public static readonly CBLocation MainMenu = new CBLocation ("Main Menu");
		public static readonly CBLocation GameLoopEnd = new CBLocation ("Game Loop End");
		public static readonly CBLocation Static = new CBLocation ("Static");

		public override string ToString ()
		{
			return name;
		}
	}

	public static class Chartboost
	{
		static readonly HashSet<CBLocation> ready = new HashSet<CBLocation> ();
		/// <summary>The locations shown, in order.</summary>
		public static readonly List<CBLocation> shown = new List<CBLocation> ();

		public static void cacheInterstitial (CBLocation location)
		{
			ready.Add (location);
		}

		public static bool hasInterstitial (CBLocation location)
		{
			return ready.Contains (location);
		}

		public static void showInterstitial (CBLocation location)
		{
			if (ready.Remove (location))
				shown.Add (location);
		}
	}
}
