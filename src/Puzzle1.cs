/*
 * Every frame, sets this object's local y to 0 while plu1's local y is at least 0.05, and to -5
 * otherwise.
 */
using UnityEngine;

public class Puzzle1 : MonoBehaviour {

	public GameObject plu1;

	void Update () {
		if (plu1.transform.localPosition.y >= 0.05f) {
			Vector3 up = gameObject.transform.localPosition;
			up.y = 0;
			gameObject.transform.localPosition = up;
		} else {
			Vector3 up = gameObject.transform.localPosition;
			up.y = -5;
			gameObject.transform.localPosition = up;
		}
	}
}
