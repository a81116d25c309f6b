/*
 * Loads an ad at startup, then on each Escape release lets StartApp handle back and quits only if
 * it returns false.
 */
using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour
{
	
	void Start ()
	{
		StartApp.StartAppWrapper.loadAd ();
	} // start
	
	void Update ()
	{
		if (Input.GetKeyUp (KeyCode.Escape)) {
			if (!StartApp.StartAppWrapper.onBackPressed (gameObject.name)) {
				exit ();
			} // if 
		} // if
	} // Update
	
	void exit ()
	{
		Application.Quit ();
	} // exit
} // class
