/*
 * While the left mouse button is held, moves this object to the cursor's point 12 units in front
 * of the main camera.
 */
using UnityEngine;

public class mouseFollowScript : MonoBehaviour
{
	void Update () 
	{
		if (Input.GetMouseButton (0))
		{
			Vector3 mousePosition = Input.mousePosition;
			mousePosition.z = 12.0f;
			
			Vector3 objPosition = Camera.main.ScreenToWorldPoint(mousePosition);
			transform.position = objPosition;
		}
	}
}
