/*
 * On each left mouse click, pushes this object's Rigidbody with a random force, each axis drawn
 * from -strength to strength.
 */
using UnityEngine;

public class AddForce : MonoBehaviour {
	public float strength;
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			GetComponent<Rigidbody>().AddForce(new Vector3(Random.Range(-strength,strength),Random.Range(-strength,strength),Random.Range(-strength,strength)));
		}
	}
}
