/*
 * Draws the static coin count that CoinBehavior raises in a box on every OnGUI pass.
 */
using UnityEngine;

public class CoinController : MonoBehaviour {

    public static int coinCount = 0;

    public GUISkin customSkin;

    void OnGUI()
    {
        GUI.skin = customSkin;

        string coinString = "Crystals: "+ coinCount;

        // The box's x is Screen.width minus 1200, so a 1920-wide screen puts it at 720.
        GUI.Box(new Rect(Screen.width-1200, 40, 200, 60), coinString);
    }
}
