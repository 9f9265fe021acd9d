// Stand-in for the Google Mobile Ads SDK: no network is reached and nothing is shown. An ad
// loads when its ad unit id is set, and fails to load with a message when it is empty.
using System;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public readonly int width;
		public readonly int height;

		public AdSize (int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public static readonly AdSize Banner = new AdSize (320, 50);
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build ()
			{
				return new AdRequest ();
			}
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	/// <summary>What banners and interstitials share: the ad unit, the events and the load.</summary>
	public abstract class Ad
	{
		public readonly string adUnitId;
		public bool loaded { get; protected set; }
		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;

		protected Ad (string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
			if (string.IsNullOrEmpty (adUnitId)) {
				if (AdFailedToLoad != null)
					AdFailedToLoad (this, new AdFailedToLoadEventArgs { Message = "Invalid ad unit id" });
				return;
			}
			loaded = true;
			if (AdLoaded != null)
				AdLoaded (this, EventArgs.Empty);
		}

		/// <summary>Uses the ad up: it opens and, as nothing is shown, closes at once.</summary>
		protected void Open ()
		{
			loaded = false;
			if (AdOpened != null)
				AdOpened (this, EventArgs.Empty);
			if (AdClosing != null)
				AdClosing (this, EventArgs.Empty);
			if (AdClosed != null)
				AdClosed (this, EventArgs.Empty);
		}
	}

	public class BannerView : Ad
	{
		public readonly AdSize size;
		public readonly AdPosition position;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position) : base (adUnitId)
		{
			size = adSize;
			this.position = position;
		}
	}

	public class InterstitialAd : Ad
	{
		public InterstitialAd (string adUnitId) : base (adUnitId)
		{
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		public void Show ()
		{
			if (loaded)
				Open ();
		}
	}
}
