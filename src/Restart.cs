/*
 * Quit loads the scene named LoadingScene.
 */
using UnityEngine;

public class Restart : MonoBehaviour {

	public void Quit () {

		Application.LoadLevel ("LoadingScene");
	}
}
