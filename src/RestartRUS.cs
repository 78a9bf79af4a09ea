/*
 * restart loads the scene named LoadingScene 1.
 */
using UnityEngine;

public class RestartRUS : MonoBehaviour {

	public void restart () {

		Application.LoadLevel ("LoadingScene 1");
	}
}
