using UnityEngine;

public class Fader : MonoBehaviour {

	// Sent by Shooter two seconds into a completed level.
	public void Animate () {
		GetComponent<Animation>().Play("Fade");
	}
}
