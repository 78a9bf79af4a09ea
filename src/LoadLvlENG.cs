/*
 * Load switches to the scene named menueunityads.
 */
using UnityEngine;

public class LoadLvlENG : MonoBehaviour {
	public void Load(){
		Application.LoadLevel ("menueunityads");
	}
}
