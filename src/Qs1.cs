using UnityEngine;

public class Qs1 : MonoBehaviour {

	public GameObject pl1;

	void OnTriggerEnter (Collider other) {
		if (other.collider.tag == "Player") {
			// Each entry adds 90 degrees to pl1's Y rotation, so four presses bring it back to
			// where it started.
			float t = pl1.transform.localRotation.eulerAngles.y + 90;
						Quaternion eu = pl1.transform.localRotation;
						Vector3 lp = eu.eulerAngles;
                    lp.y = t;
                        eu.eulerAngles = lp;
                        pl1.transform.localRotation = eu;

			// The 0.04 drop on entry is undone on exit, so the height only returns if both events
			// fire in pairs.
			float r = transform.position.y - 0.04f;
			Vector3 up = transform.position;
            up.y = r;
			transform.position = up;
		}
	}
	
	void OnTriggerExit (Collider other) {
		if (other.collider.tag == "Player") {
			float r = transform.position.y + 0.04f;
			Vector3 up = transform.position;
            up.y = r;
			transform.position = up;
		}
	}
}
