// Stand-in for the Unity Ads SDK, which cannot be had here: an ad is ready once the service is
// initialized, and showing one prints that it was shown.
using System;

namespace UnityEngine.Advertisements {

	public static class Advertisement {
		static bool initialized;

		public static void Initialize (string gameId, bool testMode) { initialized = true; }

		public static bool isReady () => initialized;

		public static void Show () => Console.WriteLine ("Unity Ads: ad shown");
	}
}
