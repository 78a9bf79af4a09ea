/*
 * restart loads the scene named LoadingScene.
 */
using UnityEngine;

public class Exit : MonoBehaviour {

	public void restart () {

		Application.LoadLevel ("LoadingScene");
	}
}
