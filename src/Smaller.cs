using UnityEngine;

public class Smaller : MonoBehaviour {

	public GameObject obj;

	void OnTriggerExit (Collider other) {
		if (other.collider.tag == "Player") {
			// The 0.1 rise on exit undoes the drop on entry, so enter and exit must fire in pairs.
			float r = transform.position.y + 0.1f;
			Vector3 up = transform.position;
            up.y = r;
			transform.position = up;
		}
	}
		
		void OnTriggerEnter (Collider other) {
			if (other.collider.tag == "Player") {
				float r = transform.position.y - 0.1f;
				Vector3 up = transform.position;
                up.y = r;
				transform.position = up;

				// Each entry rotates obj 90 degrees around Y.
				float t = obj.transform.localRotation.eulerAngles.y + 90;
                Quaternion eu = obj.transform.localRotation;
                Vector3 lp = eu.eulerAngles;
                lp.y = t;
                eu.eulerAngles = lp;
                obj.transform.localRotation = eu;

			}
		}
	}
