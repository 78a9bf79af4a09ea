using UnityEngine;

public class startupAD : MonoBehaviour {
	public void Initialize ()
	{
		// The finish callback is hooked only when Initialize is called, not from Start.
		AdColony.OnVideoFinished = OnVideoFinished;
	}

	public void Start()
	{
		//Configure AdColony with your appID and a comma delimited list of zone IDs.
		AdColony.Configure(
				"version:1.05,store:google",
				"ADCOLONY_APP_ID",
				"ADCOLONY_ZONE_ID"
		);
	}

	//IsVideoAvailable returns true if there is a video available to show.
	public void PlayAVideo (string zoneID)
	{
		// Plays only when the zone has a video ready; otherwise it just logs.
		if (AdColony.IsVideoAvailable (zoneID)) {
			Debug.Log ("Play AdColony Video");

			AdColony.ShowVideoAd (zoneID);
		} else {
			Debug.Log ("Video Not Available");
		}
	}

	void OnVideoFinished (bool ad_was_shown)
	{
		Debug.Log ("On Video Finished");
	}
}
