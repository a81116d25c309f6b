/*
 * On start, spawns the projectile at this object's position and rotation, then pushes it along
 * world +z with power and projectileSpeed.
 */
using UnityEngine;

public class stonethrow : MonoBehaviour {

	public float power=1000;

	public Rigidbody projectile;
	public float projectileSpeed = 20;
	public void Start () {
		Rigidbody ob=Instantiate(projectile ,transform.position , transform.rotation);
		ob.AddForce(new Vector3(0,0,1) * power);
		ob.velocity = new Vector3 (0, 0, 1) * projectileSpeed;
	}

	public void Update () {

	}
}
