// Stand-in for the AdColony SDK, which cannot be had here: a zone has a video once it is configured,
// and playing one prints that it played, then reports to OnVideoFinished that it was shown.
using System;
using System.Collections.Generic;

public static class AdColony {
	public static Action<bool> OnVideoFinished;
	static readonly HashSet<string> zones = new ();

	public static void Configure (string appVersion, string appId, params string[] zoneIds) => zones.UnionWith (zoneIds);

	public static bool IsVideoAvailable (string zoneId) => zones.Contains (zoneId);

	public static void ShowVideoAd (string zoneId) {
		Console.WriteLine ($"AdColony: video played in zone {zoneId}");
		OnVideoFinished?.Invoke (true);
	}
}
