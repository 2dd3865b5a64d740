/*
 * On Player entry, sinks this object 0.1 units and turns obj a further 90 degrees about its local
 * y axis; on Player exit it rises 0.1 again.
 */
using UnityEngine;

public class Smaller : MonoBehaviour {

	public GameObject obj;

	void OnTriggerExit (Collider other) {
		if (other.collider.tag == "Player") {
			Vector3 up = transform.position;
			up.y += 0.1f;
			transform.position = up;
		}
	}
	
	void OnTriggerEnter (Collider other) {
		if (other.collider.tag == "Player") {
			Vector3 up = transform.position;
			up.y -= 0.1f;
			transform.position = up;

			Quaternion rotation = obj.transform.localRotation;
			Vector3 angles = rotation.eulerAngles;
			angles.y += 90;
			rotation.eulerAngles = angles;
			obj.transform.localRotation = rotation;

		}
	}
}
