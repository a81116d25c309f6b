/*
 * Spins this object each frame about whichever local axes are enabled, at speeds in degrees per
 * second; X turns about Vector3.left, so positive speedX rotates opposite to Vector3.right.
 */
using UnityEngine;

public class rotationHelper : MonoBehaviour {
	public bool rotateX;
	public bool rotateY;
	public bool rotateZ;

	public float speedX;
	public float speedY;
	public float speedZ;

	void Update()
	{
		if(rotateX)
		{
			transform.Rotate(Vector3.left*speedX*Time.deltaTime);
		}
		if(rotateY)
		{
			transform.Rotate(Vector3.up*speedY*Time.deltaTime);
		}
		if(rotateZ)
		{
			transform.Rotate(Vector3.forward*speedZ*Time.deltaTime);
		}
	}
}
