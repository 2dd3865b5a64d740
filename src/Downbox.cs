using UnityEngine;

public class Downbox : MonoBehaviour {

	/// <summary>
	/// Holds the plate at y -0.065 while the player is on it, and nothing raises it again.
	/// </summary>
	void OnTriggerStay (Collider other) {
		if (other.collider.tag == "Player") {
			float r = -0.065f;
			Vector3 up = transform.localPosition;
            up.y = r;
			transform.localPosition = up;
		}
	}
}
