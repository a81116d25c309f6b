/*
 * Tracks one can in the scene. When the can drops below the table, it adds the throw multiplier to
 * the shared score once and asks the score board to refresh. It plays a sound when it hits the
 * ground or the launcher, and it briefly slows time when hit while the throw count is 5. Whether
 * sound plays is read once in Start from the saved setting.
 */
using UnityEngine;

[System.Serializable]
public class TriggerZone : MonoBehaviour
{
	
	private int total_score;
	public bool is_collide_with_ground;	
	public AudioClip SoundCollisionWithGround;	
	public AudioClip SoundCollisionWithWall;
	public AudioClip SoundCollisionWithball;
	public bool  is_fall_down_from_table=false;
	
	private bool is_sound_on;
	
	[System.NonSerialized]
	public static int  currentSceneno;
	
	private bool is_scene_start_with_slow_motion_timer;
	private float waittimer=0;

		// Use this for initialization
		public virtual void Start ()
		{		
		// A missing "sound" key reads as 0, so sound stays off until the setting is saved as
		// non-zero.
		if(PlayerPrefs.GetInt("sound")==0)
		is_sound_on=false;
		else	
		is_sound_on=true;
		}
		
		// Update is called once per frame
		public virtual void Update ()
		{
		// The flag makes this fire once per can; without it, every frame spent below -15 would add
		// points again.
		if(transform.position.y<=-15&&!is_fall_down_from_table)
		{
		is_fall_down_from_table=true;
		
		score.total_can_falldown+=1;
		 
		score.scores+=Shooter.scoreMultiples;
		
		GameObject.Find("score_board").gameObject.SendMessage("showscore");
 		}
		
		if(is_scene_start_with_slow_motion_timer)
		{
		Time.timeScale=0.25f;
		// Time.deltaTime is scaled by timeScale, so 0.5 here lasts about 2 real seconds at 0.25
		// speed.
		waittimer+=Time.deltaTime;
		if(waittimer>=0.5f)
		{
		Time.timeScale=1;
		is_scene_start_with_slow_motion_timer=false;
		waittimer=0;
		}
		
		}
		
		
		}
    public virtual void     OnCollisionEnter(Collision col)
{	
		// The flag limits the ground sound to the first ground touch; later ground hits stay
		// silent.
		if(!is_collide_with_ground&&col.transform.tag=="ground" )
		{
			if(is_sound_on)
			GetComponent<AudioSource>().PlayOneShot(SoundCollisionWithGround);				
			
			 is_collide_with_ground=true;
			
		}
		if(col.transform.tag=="launcher")
		{
		
				if (is_sound_on)
				GetComponent<AudioSource>().PlayOneShot(SoundCollisionWithball);
						
			
			
			// Slow motion starts only when the ball that hits holds a throw count of exactly 5.
			// It also gives the last ball ten seconds for its cans to fall.
			if(Shooter.total_throw_ball==5)
			{
			is_scene_start_with_slow_motion_timer=true;
			Shooter.is_last_ball_collide_with_any_can=true;
			}
				
		}
		
        
    }

	 /// <summary>
	 /// Example: a stored 9990 plus a round score of 20 writes 10010, which the re-read sees and
	 /// clamps back to 9999.
	 /// </summary>
	 public virtual void set_total_score ()
	{	
		total_score = PlayerPrefs.GetInt("Total Score" + currentSceneno);

		PlayerPrefs.SetInt("Total Score" + currentSceneno,total_score+score.scores);
		 

		total_score = PlayerPrefs.GetInt ("Total Score" + currentSceneno);
		
		if(total_score>=9999)
		PlayerPrefs.SetInt ("Total Score" + currentSceneno,9999);
	}
}
