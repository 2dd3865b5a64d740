/*
 * Spins this object about its local z axis at 300 degrees per second.
 */
using UnityEngine;

public class Rotation : MonoBehaviour {
	void Update () {
		transform.Rotate (0, 0, 300 * Time.deltaTime);
	}
}
