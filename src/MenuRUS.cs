/*
 * Menu switches to the scene named LoadingScene 1.
 */
using UnityEngine;

public class MenuRUS : MonoBehaviour {

	public void Menu () {

		Application.LoadLevel ("LoadingScene 1");
	}
}
