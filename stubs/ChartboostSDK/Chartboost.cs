// Stand-in for the Chartboost ad SDK (no ad network here): each call writes what was asked to
// standard output; nothing is cached or shown.
using System;

namespace ChartboostSDK {

	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation("Default");

		readonly string location;

		CBLocation (string location) {
			this.location = location;
		}

		public override string ToString () {
			return location;
		}
	}

	public static class Chartboost {
		public static void cacheInterstitial (CBLocation location) {
			Asked("cacheInterstitial", location);
		}

		public static void showInterstitial (CBLocation location) {
			Asked("showInterstitial", location);
		}

		public static void cacheRewardedVideo (CBLocation location) {
			Asked("cacheRewardedVideo", location);
		}

		public static void showRewardedVideo (CBLocation location) {
			Asked("showRewardedVideo", location);
		}

		static void Asked (string call, CBLocation location) {
			Console.WriteLine("Chartboost " + call + " " + location);
		}
	}
}
