/*
 * Initializes Unity Ads in test mode on Awake; ShowAd shows an ad if one is ready, then loads
 * LoadingScene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class AdManager : MonoBehaviour {

	[SerializeField] string gameID = "UNITY_ADS_GAME_ID";

	void Awake() {
		Advertisement.Initialize(gameID, true);
	}

	public void ShowAd() {
		if (Advertisement.isReady()) {
			Advertisement.Show ();
		}
		// The scene load starts whether or not an ad was ready.
		StartCoroutine(LoadNextScene());
	}

	IEnumerator LoadNextScene()
	{
		yield return new WaitForSeconds(0);
		Application.LoadLevel("LoadingScene");
	}
}
