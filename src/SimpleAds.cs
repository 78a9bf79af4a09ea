using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;

public class SimpleAds : MonoBehaviour {
	private void Start ()
	{
		// Initialize the Ads service:
		Advertisement.Initialize ("UNITY_ADS_GAME_ID", true);

		// Wait until the SDK has finished initializing AND an ad placement is ready to show:
		StartCoroutine (ShowAdWhenReady ());
	}

	public void ShowAd ()
	{
		if (Advertisement.isReady ()) {
			Advertisement.Show ();
		}
	}

	IEnumerator ShowAdWhenReady ()
	{
		// Wait until Ads is initialized and the placement is ready:
		while (!Advertisement.isReady())
		{
			// Polls once per frame; if no ad ever becomes ready, SandStorm is never loaded.
			yield return null;
		}

		Advertisement.Show ();
		// The load comes three seconds after Show is called, not after the ad ends.
		yield return new WaitForSeconds(3);
		Application.LoadLevel ("SandStorm");
	}
}
