/*
 * Throws the object forward once at start, then slows game time while the throw flag is set, and
 * restores it after Increase_Time clears the flag.
 */
using UnityEngine;

public class Throw_MainMenu_Ball : MonoBehaviour {
	
	public  bool Throw_Ball;
	// Use this for initialization
	void Start () {
	  // This subtracts from the current scale, so a scale of 1 becomes 0.5.
	  Time.timeScale -= 0.5f;
	 
	  gameObject.GetComponent<Rigidbody>().AddForce(Vector3.forward * 2.5e7f * Time.deltaTime);
	
	  Throw_Ball = true;

	}

	public void Increase_Time(){
		Throw_Ball = false;
		
	}
	
	// Update is called once per frame
	void Update () {

	if(Throw_Ball)
		{

			if(Time.timeScale > 0.2f)
			{
					
					Time.timeScale -=  0.005f;
					
			}

		}
		else

		{
		   
		   // The 0.01 steps can pass 1 slightly, for example going from 0.995 to 1.005.
		   if(Time.timeScale < 1)
		   {

			   Time.timeScale +=  0.01f;
			  

		   }

		}
		
	}
}
