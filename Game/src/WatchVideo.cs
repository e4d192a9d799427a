/*
 * Watch asks the target object to respawn the player by message.
 */
using UnityEngine;

public class WatchVideo : MonoBehaviour
{
    public GameObject target;

    void Watch()
    {
        target.SendMessage("RespawnPlayer");
    }
}
