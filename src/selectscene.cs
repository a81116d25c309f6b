/*
 * Drives a four-scene picker: clicks or taps are turned into a camera raycast, and hits on
 * colliders tagged left, right or selectscene either start an arrow coroutine or load a level. The
 * arrow coroutines slide the scene image, step current_scene_index within 0..3, move the arrows,
 * and refresh the lock and hint for the newly shown scene. Each scene's points come from the
 * PlayerPrefs key "Total ScoreN" and are checked against Score_get_for_next_scene to unlock the
 * next scene and to set Shooter.is_show_window_nextsceneopen. finish_first gates input, so only
 * one arrow coroutine runs at a time.
 */
using UnityEngine;
using System.Collections;

public class selectscene : MonoBehaviour {
public Texture2D[] yes_texture;
	public Renderer[] yes_renderer;
	
	public Texture2D[] no_texture;
	public Renderer[] no_renderer;
	public Renderer lock_renderer;
	public Transform lock_gameobject;
	/// <summary>
	/// Zero-based index into the Scene_*_Texture arrays and Score_get_for_next_scene; sceneno is
	/// this value plus one.
	/// </summary>
	private int current_scene_index;
	public static int selected_scene_index;
	public Renderer left_renderer;
	public Renderer right_renderer;
	public Renderer scene_renderer;
	public Texture2D[] left_arrow_Texture;
	public Texture2D[] right_arrow_Texture;
	public Texture2D[] Scene_normal_Texture;
	public Texture2D[] Scene_rollover_Texture;

	public AudioClip ButtonSound;
	
	/// <summary>
	/// Set by check_lockand_unlock_scene; select_scene loads a level only while this is true.
	/// </summary>
	private bool can_open_scene=true;
	/// <summary>
	/// World x of the ray hit at press time, compared each frame to detect a drag.
	/// </summary>
	private float drag_start_x;
	private bool is_touchonscreen;
	private bool can_be_moved;
	public GameObject q;
	public GameObject left;
	public GameObject right;
	public GUIText textHints;
	/// <summary>
	/// Points target per scene, indexed by the zero-based scene; the index reaches 3, so it needs
	/// at least four entries.
	/// </summary>
	public int[] Score_get_for_next_scene;
	private bool is_sound_on;
	private int unlock_scene;
	/// <summary>
	/// Scene number used in the "s{n}_level1" name; it changes only when the shown scene is
	/// unlocked.
	/// </summary>
	private int open_scene_no=1;
	public Texture2D[] lock_texture;
	/// <summary>
	/// True when no arrow slide is running; it is cleared when an arrow is pressed and set again
	/// after that coroutine's 1.2 s of waits.
	/// </summary>
	public bool finish_first=false;
	public GUITexture back;
	private int total_score;
	int sceneno;

/// <summary>
/// Copies each BestScoreN into "Total ScoreN" before total_score is read, so the first hint shows
/// the same points as the arrows do.
/// </summary>
public void Start ()
  {
		// WaitForSeconds in the arrow coroutines runs on scaled time, so a zero time scale would
		// stall them.
		Time.timeScale=1;
		// Music defaults to on (1) when the key is missing; a saved 0 stops this object's audio
		// source.
		if(PlayerPrefs.GetInt("music",1)==0)
		{
			GetComponent<AudioSource>().Stop();
		}
		Shooter.levelNo=1;
		PlayerPrefs.SetInt("Total Score"+1,PlayerPrefs.GetInt("BestScore1"));
		PlayerPrefs.SetInt("Total Score"+2,PlayerPrefs.GetInt("BestScore2"));
		PlayerPrefs.SetInt("Total Score"+3,PlayerPrefs.GetInt("BestScore3"));
		PlayerPrefs.SetInt("Total Score"+4,PlayerPrefs.GetInt("BestScore4"));
		total_score=PlayerPrefs.GetInt("Total Score"+1);
		left_renderer.transform.localPosition=new Vector3(-50,-20,-44);
		// A missing "sound" key reads as 0, so button sounds stay off until the key is saved as
		// nonzero.
		if(PlayerPrefs.GetInt("sound")==0)
		{
			is_sound_on=false;
		}
		else
		{
			is_sound_on=true;
		}
		can_open_scene=true;
		// Marks scene 1 as unlocked, so the first lock check never shows the lock for it.
		PlayerPrefs.SetInt("unlockscene"+1,1);

		textHints.GetComponent<GUIText>().text="Points: "+total_score+"/"+Score_get_for_next_scene[0];
		// Hides the lock and pushes it to z 7, the same state check_lockand_unlock_scene gives an
		// unlocked scene.
		lock_renderer.GetComponent<Renderer>().enabled=false;
		Vector3 tempPosition =  lock_renderer.transform.localPosition;
		tempPosition.z =7;
		lock_renderer.transform.localPosition = tempPosition;
		openScenewindowshow(1);
		finish_first=true;
  }

  public void Update ()
  {

	// A mouse click on the back texture loads the main menu and sends Unity_First to
	// Integration_Manager.
	if(Input.GetMouseButtonDown(0))
	{
		 if(back.HitTest(Input.mousePosition))
	 	{
	 		Application.LoadLevel("mainmenu 1");
			GameObject.Find("Integration_Manager").gameObject.SendMessage("Unity_First");
	 	}
		
	}
	 
	  
	   Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
	   RaycastHit hit;
	   hit=new RaycastHit();
	  
	            
	   // All press, release and drag handling runs only when the pointer ray hits a collider; a
	   // release over empty space also skips the texture resets below.
	   if(Physics.Raycast(ray.origin,ray.direction,out hit))
	   {
	    if(Input.GetButtonDown ("Fire1"))
	    {
	     can_be_moved=false;
	     is_touchonscreen=true;
	     drag_start_x=hit.point.x;
	     // Requiring finish_first blocks a second arrow press until the running slide finishes.
	     if(hit.collider.tag=="left" && finish_first==true)
	     {
	     	StartCoroutine(leftarrow());
	     	finish_first=false;
	     		
	     }
	     if(hit.collider.tag=="right" && finish_first==true)
	     {
	     	StartCoroutine(rightarrow());
	     	finish_first=false;
	     
	     }
	     if(hit.collider.tag=="selectscene")
	     {
			if(is_sound_on)
			GetComponent<AudioSource>().PlayOneShot(ButtonSound);
			scene_renderer.material.mainTexture=Scene_rollover_Texture[current_scene_index];
	     }

	    }
	 
	    if(Input.GetButtonUp("Fire1"))
	    {
			can_be_moved=false;
			transform.eulerAngles = new Vector3(0,0,0);
			is_touchonscreen=false;
	    	
	    	// A release over the scene image loads that scene, but only if it is unlocked.
	    	if(hit.collider.tag=="selectscene")
	    	{
	    		select_scene();
	    	}
	    	
	    	
	 		left_renderer.material.mainTexture=left_arrow_Texture[0]; 
	 		right_renderer.material.mainTexture=right_arrow_Texture[0];
	 		scene_renderer.material.mainTexture=Scene_normal_Texture[current_scene_index];
	    }
	    
	    
	    // A drag starts once the pointer moves more than 5 units in x from the press point, in
	    // either direction; for example, a press at 2 that is now at 8 gives -6.
	    if(is_touchonscreen)
	    {
			if(drag_start_x-hit.point.x>5)
			{
				can_be_moved=true;
			}
			else if(drag_start_x-hit.point.x<-5)
			{
				can_be_moved=true;
			}
	
	    }
	    // While dragging, the hit x becomes the yaw in degrees, applied only when x is strictly
	    // between -30 and 30; x 12 gives 12°, and x 35 keeps the last angle.
	    if(can_be_moved)
	    {
			if(hit.point.x < 30)
			{	
			   if(hit.point.x > -30)
			   {
			    transform.eulerAngles = new Vector3(0,hit.point.x,0);
			   }
			}
	
	    }
   }
	
	if(Application.platform == RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape))
	{
		 Application.LoadLevel("mainmenu 1");
	}
	 // A touch that begins or ends on the back texture loads the main menu.
	 if(Input.touchCount > 0){
		foreach (Touch obj in Input.touches)
		{
			if (obj.phase == TouchPhase.Began) 
			{
			  
			
			 if(back.HitTest(obj.position))
			 {
			   Application.LoadLevel("mainmenu 1");
			 }
			    }
			   else if (obj.phase == TouchPhase.Ended) 
			 {
			   if(back.HitTest(obj.position))
			   {
			     Application.LoadLevel("mainmenu 1");
			   }
			 }
		}
	}
  }
/// <summary>
/// Plays the right slide, waits 1 s then 0.2 s, steps back one scene (never below index 0), then
/// refreshes the arrows, lock, window flag and hint.
/// </summary>
public IEnumerator leftarrow()
{
		left_renderer.material.mainTexture=left_arrow_Texture[1]; 
		if(is_sound_on)
		GetComponent<AudioSource>().PlayOneShot(ButtonSound);
		scene_renderer.GetComponent<Animation>().Play("Slide_Right");
		lock_renderer.GetComponent<Animation>().Play("slide4");
	yield return new WaitForSeconds(1);
		scene_renderer.GetComponent<Animation>().Play("slide3");
	yield return new WaitForSeconds(0.2f);
	
		finish_first=true;
		current_scene_index-=1;
		if(current_scene_index<0)
			current_scene_index=0;
		PlayerPrefs.SetInt("current_scene_index",current_scene_index);
	   	scene_renderer.material.mainTexture=Scene_normal_Texture[current_scene_index];
	   	sceneno=current_scene_index+1;
	   	left_renderer.transform.localPosition=new Vector3(-50,-20,-44);
		// The left arrow sits at x -50 on scene 1 and the right arrow at 50 on scene 4; otherwise
		// they sit at -15 and 15.
		if(sceneno==1)
		{
			left_renderer.transform.localPosition=new Vector3(-50,-20,-44);
			right_renderer.transform.localPosition=new Vector3(15,-20,-44);
		}
		else if(sceneno==2 || sceneno==3)
		{
			left_renderer.transform.localPosition=new Vector3(-15,-20,-44);
			right_renderer.transform.localPosition=new Vector3(15,-20,-44);
		}
		else if(sceneno==4)
		{
			left_renderer.transform.localPosition=new Vector3(-15,-20,-44);
			right_renderer.transform.localPosition=new Vector3(50,-20,-44);
		}
	 	// Reads the new scene's points before the lock check, which compares them with its target.
	 	total_score=PlayerPrefs.GetInt("Total Score"+sceneno);
	 	Debug.Log("obtotal_score = "+sceneno);
    	check_lockand_unlock_scene(sceneno,total_score);
		openScenewindowshow(sceneno);
	    // The hint shows this scene's points against its target, for example "Points:120/200".
	    textHints.GetComponent<GUIText>().text="Points:"+total_score+"/"+Score_get_for_next_scene[current_scene_index];
	
}

/// <summary>
/// Mirrors leftarrow in the other direction: it slides left, waits 1.2 s, then advances the index,
/// capped at 3 so sceneno stays within 1..4.
/// </summary>
public IEnumerator rightarrow()
{
		if(is_sound_on)
		GetComponent<AudioSource>().PlayOneShot(ButtonSound);
		scene_renderer.GetComponent<Animation>().Play("Slide_Left");
		lock_renderer.GetComponent<Animation>().Play("slide2");
		right_renderer.material.mainTexture=right_arrow_Texture[1]; 
	yield return new WaitForSeconds(1);
		scene_renderer.GetComponent<Animation>().Play("Slide");
	
	yield return new WaitForSeconds(0.2f);
	
		finish_first=true;
		current_scene_index+=1;
		if(current_scene_index>3)
			current_scene_index=3;
		PlayerPrefs.SetInt("current_scene_index",current_scene_index);
	   	scene_renderer.material.mainTexture=Scene_normal_Texture[current_scene_index];
		sceneno=current_scene_index+1;
		// On scene 1 this branch puts the left arrow at -15, while leftarrow and Start put it at
		// -50.
		if(sceneno==1)
		{
			left_renderer.transform.localPosition=new Vector3(-15,-20,-44);
			right_renderer.transform.localPosition=new Vector3(15,-20,-44);
		}
		else if(sceneno==2 || sceneno==3)
		{
			left_renderer.transform.localPosition=new Vector3(-15,-20,-44);
			right_renderer.transform.localPosition=new Vector3(15,-20,-44);
		}
		else if(sceneno==4)
		{
			left_renderer.transform.localPosition=new Vector3(-15,-20,-44);
			right_renderer.transform.localPosition=new Vector3(50,-20,-44);
		}
	 	total_score=PlayerPrefs.GetInt("Total Score"+sceneno);
	 	check_lockand_unlock_scene(sceneno,total_score);
	 	Debug.Log("obtotal_score = "+sceneno);
	     openScenewindowshow(sceneno);
	    textHints.GetComponent<GUIText>().text="Points:"+total_score+"/"+Score_get_for_next_scene[current_scene_index];
	  
	    
}
  /// <summary>
  /// Loads "s{open_scene_no}_level1", for example "s2_level1", and asks Integration_Manager to hide
  /// a banner when Ads_Removed is 0 or missing.
  /// </summary>
  public void select_scene()
  {
     	if(can_open_scene==true)
     	{
			Application.LoadLevel("s"+open_scene_no+"_level1");
     		if(PlayerPrefs.GetInt("Ads_Removed",0)==0)
				{
					GameObject.Find("Integration_Manager").gameObject.SendMessage("Hide_Banner2");
				}
     	}
  }
  
  	/// <summary>
  	/// Number of the scene most recently unlocked by reaching a target.
  	/// </summary>
  	public int next_sceneno=0;
  	/// <summary>
  	/// Unlocks the following scene when obtotal_score reaches the target at current_scene_index,
  	/// then shows or hides the lock from this scene's saved flag. For example, scene 2 with 300
  	/// points and a 250 target saves unlockscene3 = 1, but scene 2 itself opens only if
  	/// unlockscene2 is already 1.
  	/// </summary>
  	public void check_lockand_unlock_scene(int objsceneno,int obtotal_score)
  	{
  		if(obtotal_score>= Score_get_for_next_scene[current_scene_index])
  		{
  			next_sceneno=objsceneno+1;
  			PlayerPrefs.SetInt("unlockscene"+next_sceneno,1);
  		}
  		// Unlocked: the lock is moved to z 7 and hidden, and select_scene is allowed to load this
  		// scene.
  		if(PlayerPrefs.GetInt("unlockscene"+objsceneno)==1)
  		{
  			Vector3 tempPosition =  lock_renderer.transform.localPosition;
			tempPosition.z =7;
			lock_renderer.transform.localPosition = tempPosition;
			lock_renderer.GetComponent<Renderer>().enabled=false;
  			can_open_scene=true;
  			
			open_scene_no=objsceneno;

  		}
  		else
  		{
  			// Locked: open_scene_no keeps its previous value, and can_open_scene being false
  			// blocks loading.
  			can_open_scene=false;
  			lock_renderer.GetComponent<Renderer>().enabled=true;
  			lock_renderer.GetComponent<Animation>().Play("Lock");
  		}
  		
  	}
  	/// <summary>
  	/// objsceneno is one-based, so it indexes the targets at objsceneno - 1; valid values are 1 to
  	/// 4.
  	/// </summary>
  	public void openScenewindowshow(int objsceneno)
  	{
  		total_score=PlayerPrefs.GetInt("Total Score"+objsceneno);
  		// Reaching the target sets the flag, the same rule that unlocks the next scene, so the level
  		// does not offer a scene that is already open.
  		if(total_score<Score_get_for_next_scene[objsceneno-1])
  		{
		Shooter.is_show_window_nextsceneopen=false;
  		}
		else
		{
		Shooter.is_show_window_nextsceneopen=true;
		}
  	}
}
