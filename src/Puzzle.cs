/*
 * While a Player-tagged collider or an object named Boxx stays inside, holds this object at local
 * y -0.065; when either leaves it goes to 0.06.
 */
using UnityEngine;

public class Puzzle : MonoBehaviour {
	void OnTriggerStay (Collider other) {
		if (other.collider.tag == "Player" || other.collider.name == "Boxx" ) {
			Vector3 up = transform.localPosition;
			up.y = -0.065f;
			transform.localPosition = up;
		}
	}
	
	void OnTriggerExit (Collider other) {
		if (other.collider.tag == "Player" || other.collider.name == "Boxx" ) {
			Vector3 up = transform.localPosition;
			up.y = 0.06f;
			transform.localPosition = up;
		}
	}
}
