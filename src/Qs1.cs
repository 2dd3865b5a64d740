/*
 * On each Player entry, turns pl1 a further 90 degrees about local y and sinks this object 0.04;
 * Player exit raises it back.
 */
using UnityEngine;

public class Qs1 : MonoBehaviour {

	public GameObject pl1;

	void OnTriggerEnter (Collider other) {
		if (other.collider.tag == "Player") {
			// Four entries bring pl1 back to its starting angle.
			Quaternion rotation = pl1.transform.localRotation;
			Vector3 angles = rotation.eulerAngles;
			angles.y += 90;
			rotation.eulerAngles = angles;
			pl1.transform.localRotation = rotation;

			Vector3 up = transform.position;
			up.y -= 0.04f;
			transform.position = up;
		}
	}
	
	void OnTriggerExit (Collider other) {
		if (other.collider.tag == "Player") {
			Vector3 up = transform.position;
			up.y += 0.04f;
			transform.position = up;
		}
	}
}
