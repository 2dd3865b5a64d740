/*
 * Spins this object about its local y axis at 300 degrees per second.
 */
using UnityEngine;

public class Rotation2 : MonoBehaviour {
	void Update () {
		transform.Rotate (0, 300 * Time.deltaTime, 0);
	}
}
