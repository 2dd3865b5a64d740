/*
 * Each frame, moves this object to local y -5 while the y rotations of ob1 and ob2 both round to a
 * multiple of 360 degrees, otherwise back to 0.
 */
using UnityEngine;

public class OpenDoor : MonoBehaviour {

	public GameObject ob1;
	public GameObject ob2;

	void Update () {
		if (Mathf.RoundToInt (ob1.transform.localRotation.eulerAngles.y) % 360 == 0) {
			if (Mathf.RoundToInt (ob2.transform.localRotation.eulerAngles.y) % 360 == 0) {
				Vector3 up = gameObject.transform.localPosition;
				up.y = -5;
				gameObject.transform.localPosition = up;
				return;
			}
		}
		Vector3 p = gameObject.transform.localPosition;
		p.y = 0;
		gameObject.transform.localPosition = p;
	}
}
