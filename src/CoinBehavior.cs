/*
 * When an object named Player enters this trigger, adds one to CoinController's static count and
 * destroys this coin.
 */
using UnityEngine;

public class CoinBehavior : MonoBehaviour {

    void OnTriggerEnter(Collider collider)
    {
        // Matching is by object name, not by tag.
        switch(collider.gameObject.name) {
            case "Player":
                CoinController.coinCount += 1;
                Destroy(gameObject);
                break;
        }
    }
}
