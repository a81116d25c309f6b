using UnityEngine;

/// <summary>
/// Turns a swipe into a throw: a Fire1 press arms the launch, and Shooter sends set_speedandpower just before it throws
/// at the release point.
/// </summary>
public class throw_ball_calculation : MonoBehaviour {

	public static bool islaunch_ball = false;
	public static float definepower = 60;
	public static float definespeed = 20;
	private Vector3 swipe_start;

	public void Start () {
		islaunch_ball = false;
	}

	public void Update () {
		if(Input.GetButtonDown("Fire1")){
			islaunch_ball = true;
			swipe_start = Input.mousePosition;
		}
	}

	public void set_speedandpower () {
		// A longer swipe in pixels throws harder; the powers are the ones Shooter.swap_sound knows.
		float swipe = (Input.mousePosition - swipe_start).magnitude;
		if(swipe < 40)
			definepower = 32;
		else if(swipe < 100)
			definepower = 45;
		else if(swipe < 180)
			definepower = 60;
		else if(swipe < 280)
			definepower = 100;
		else if(swipe < 400)
			definepower = 140;
		else
			definepower = 250;
		// The force acts for one physics step on the ball, so it covers the way to the aimed point in
		// 1/(definepower*fixedDeltaTime) seconds; this upward speed makes up what gravity pulls it down in that time.
		definespeed = -Physics.gravity.y / (2 * definepower * Time.fixedDeltaTime);
	}
}
