/*
 * Holds this object at local y -0.065 while a Player-tagged collider stays in its trigger.
 */
using UnityEngine;

public class Downbox : MonoBehaviour {

	void OnTriggerStay (Collider other) {
		if (other.collider.tag == "Player") {
			Vector3 up = transform.localPosition;
			up.y = -0.065f;
			transform.localPosition = up;
		}
	}
}
