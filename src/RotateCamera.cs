/*
 * Orbits this object around RotationCenter about the world up axis at speed degrees per second.
 */
using UnityEngine;

public class RotateCamera : MonoBehaviour {
	public float speed = 5;
	public Transform RotationCenter;
	
	void Update () {
		transform.RotateAround(RotationCenter.position, Vector3.up, speed * Time.deltaTime);
	}
}
