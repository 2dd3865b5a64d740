/*
 * Destroys the scene object named Door1 when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class Activate : MonoBehaviour {
    void OnTriggerEnter(Collider other) {
        if (other.collider.tag == "Player")
            Destroy(GameObject.Find("Door1"));
    }
}
