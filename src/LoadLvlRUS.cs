/*
 * Load switches to the scene named menueunityads 1.
 */
using UnityEngine;

public class LoadLvlRUS : MonoBehaviour {
	public void Load(){
		Application.LoadLevel ("menueunityads 1");
	}
}
