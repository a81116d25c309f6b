/*
 * Each frame, moves the object named new_ball 0.1 units toward negative x until its x is no longer
 * positive, then clears the static flag. reset_position_of_ball moves the ball to posCam1, but
 * only after that flag is cleared.
 */
using UnityEngine;

public class setballmovements : MonoBehaviour {
	public Transform posCam1;
	public Transform posCam2;
	public Transform positionCurrent;
	public GameObject object_position;
	public float speedAdjust;
	/// <summary>
	/// Static, so every instance shares this flag; each Start sets it true again.
	/// </summary>
	public static bool is_setposition_of_ball=true;
	public void Start () {
		is_setposition_of_ball=true;
	}
	public void moveball()
	{
		if(is_setposition_of_ball==true)
		{
			Vector3 tempPosition = GameObject.Find("new_ball").transform.position;
			tempPosition.x = GameObject.Find("new_ball").transform.position.x-0.1f;
			GameObject.Find("new_ball").transform.position = tempPosition;
			if(!(GameObject.Find("new_ball").transform.position.x>0))
			{
				is_setposition_of_ball=false;
			}
		}
	}
	public void Update () {
		moveball();
	}
	public void reset_position_of_ball()
	{
		if(is_setposition_of_ball==false)
		{
			GameObject.Find("new_ball").transform.position= posCam1.transform.position;
		}
	}
	
}
