// Stand-in for the Google Mobile Ads (AdMob) API (no ad network here): requests are built and
// nothing is loaded; LoadAd raises AdFailedToLoad with a message that says so, and an interstitial
// is never loaded.
using System;

namespace GoogleMobileAds.Api {

	public enum AdPosition {
		Top
	}

	public enum Gender {
		Male
	}

	public class AdSize {
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdFailedToLoadEventArgs : EventArgs {
		public string Message { get; set; }
	}

	public class AdRequest {
		public const string TestDeviceSimulator = "SIMULATOR";

		/// <summary>Takes the targeting calls; with no ad network nothing reads them.</summary>
		public class Builder {
			public Builder AddTestDevice (string deviceId) {
				return this;
			}

			public Builder AddKeyword (string keyword) {
				return this;
			}

			public Builder SetGender (Gender gender) {
				return this;
			}

			public Builder SetBirthday (DateTime birthday) {
				return this;
			}

			public Builder TagForChildDirectedTreatment (bool tagForChildDirectedTreatment) {
				return this;
			}

			public Builder AddExtra (string key, string value) {
				return this;
			}

			public AdRequest Build () {
				return new AdRequest();
			}
		}
	}

	/// <summary>The events that a banner and an interstitial share, and their LoadAd.</summary>
	public abstract class AdEvents {
#pragma warning disable CS0067 // with no ad network only AdFailedToLoad is ever raised
		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;
#pragma warning restore CS0067
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		public void LoadAd (AdRequest request) {
			if (AdFailedToLoad != null) {
				AdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = "no ad network here" });
			}
		}
	}

	public class BannerView : AdEvents {
		public BannerView (string adUnitId, AdSize adSize, AdPosition position) {
		}

		public void Destroy () {
		}
	}

	public class InterstitialAd : AdEvents {
		public InterstitialAd (string adUnitId) {
		}

		public bool IsLoaded () {
			return false;
		}

		public void Show () {
		}

		public void Destroy () {
		}
	}
}
