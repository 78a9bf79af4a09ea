/*
 * Loads a scene by build index or by name, through two NextLevelButton overloads.
 */
using UnityEngine;

public class levelload : MonoBehaviour {
    public void NextLevelButton(int index){
        Application.LoadLevel (index);
    }

    public void NextLevelButton(string sceneName){
        Application.LoadLevel (sceneName);
    }
}
