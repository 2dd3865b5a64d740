/*
 * While a Player-tagged collider keeps touching it, shifts this object 0.01 units per contact call
 * away from dvig on x and on z, once dvig lies more than 0.93 units off on that axis.
 */
using UnityEngine;

public class BoxMove : MonoBehaviour {

	public GameObject dvig;

	void OnCollisionStay (Collision other) {
		if (other.collider.tag == "Player") {
						// Example: dvig at x 2.0 and box at x 1.0; 2.0 exceeds 1.93, so x becomes
						// 0.99.
						if (dvig.transform.localPosition.x > transform.position.x + 0.93f) {
							Vector3 up = transform.position;
							up.x -= 0.01f;
							transform.position = up;
						}
					}
		if (other.collider.tag == "Player") {
						if (dvig.transform.localPosition.x < transform.position.x - 0.93f) {
							Vector3 up = transform.position;
							up.x += 0.01f;
							transform.position = up;
						}
					}
		if (other.collider.tag == "Player") {
						if (dvig.transform.localPosition.z > transform.position.z + 0.93f) {
							Vector3 up = transform.position;
							up.z -= 0.01f;
							transform.position = up;
						}
					}
		if (other.collider.tag == "Player") {
						if (dvig.transform.localPosition.z < transform.position.z - 0.93f) {
							Vector3 up = transform.position;
							up.z += 0.01f;
							transform.position = up;
						}
					}
	}
}
