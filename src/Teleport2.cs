/*
 * Moves a Player-tagged collider to a linked Teleport's position, then destroys this pad half a
 * second later.
 */
using UnityEngine;

public class Teleport2 : MonoBehaviour
{
    public bool teleported;
    public Teleport target;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag ("Player") && !teleported)
        {
            // Flagging the target first makes its OnTriggerEnter skip the arriving player, and its
            // OnTriggerExit clears the flag.
            target.teleported = true;
            other.gameObject.transform.position = target.gameObject.transform.position;
            Destroy (gameObject, 0.5f);
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag ("Player"))
        {
            teleported = false;
        }
    }
}
