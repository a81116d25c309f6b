/*
 * Runs one throwing level from frame to frame: on mouse release it launches a projectile toward
 * the clicked point, then checks whether enough cans have fallen to finish the level, readies the
 * next ball, saves the best score and runs the timeout that ends the level as failed. Level
 * progress lives in static fields, which survive scene loads, so Start resets the per-level ones
 * while levelNo and total_throw_ball carry over. The class also shares statics with other scripts
 * (score, throw_ball_calculation, onbackpress, setballmovements, nextsceneplayscenewindow) and
 * drives scene objects found by name through SendMessage. At load it builds the level-number
 * markers and, on level 1, a moving hand hint.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class Shooter : MonoBehaviour {
	
	public float slowMotion = 0.1f;
	/// <summary>
	/// Scene name passed to Application.LoadLevel when the level is complete; when it equals
	/// "select scene", the next scene's unlock key is also written to PlayerPrefs.
	/// </summary>
	public string levelToLoad;
	public GameObject Myadds;
	public bool check;
	Dictionary<string,string> APP_IDS = new Dictionary<string, string>(); 
	
	//public variables to witnest stone throw from any where 
	[System.NonSerialized]
	public static int levelNo = 1;
	/// <summary>
	/// Start overwrites this with total_box, so the initial value only holds before the first Start
	/// runs.
	/// </summary>
	[System.NonSerialized]
	public static int totalCan = 10;//(level 1)==10 (level 2)==10 (level 3)==12
	/// <summary>
	/// Counts throws across level loads, because Start does not reset it; new throws are accepted
	/// only while it is below 5. Finishing a level gives one throw back, so with 3 throws used, the
	/// next level starts at 2.
	/// </summary>
	[System.NonSerialized]
	public static int total_throw_ball = 0;
	
	/// <summary>
	/// Picks the PlayerPrefs key suffix ("BestScore2", "Total Score2" for scene 2), the marker
	/// layout and the each_screen_score entry at index sceneNo-1.
	/// </summary>
	public int sceneNo = 1;
	/// <summary>
	/// Replaced by throw_ball_calculation.definepower before every launch and before every swap
	/// sound check.
	/// </summary>
	private float power = 60;
	private float projectileSpeed =20;
	/// <summary>
	/// Number of fallen cans that completes the level, compared against score.total_can_falldown
	/// each frame.
	/// </summary>
	public int total_box ;
	/// <summary>
	/// Written to Physics.gravity in Start, so it sets gravity on the y axis for every rigidbody in
	/// the scene.
	/// </summary>
	public float gravity = -100 ;
	
	/// <summary>
	/// Re-read from PlayerPrefs every frame in Update instead of being cached.
	/// </summary>
	private int best_score; //show best score for this scene
	private int total_score;//show total score of players for this scene
	[System.NonSerialized]
	public static float waittimer = 0;
	[System.NonSerialized]
	public static int scoreMultiples =1;
	[System.NonSerialized]
	public static int[] each_screen_score = {2000,4000,5000,6000};
	public object Fader;
	/// <summary>
	/// Seconds since the can target was reached: the fade starts at 2 and the next scene loads at
	/// 3.
	/// </summary>
	float waittimer_for_game_complete = 0f;
	//===============================================================//
	
	[System.NonSerialized]
	public static int ball_throw_per_level = 0; // count ball throw ball 
	[System.NonSerialized]
	public static float wait_after_lastballthrow=0;//wait to go to next level after last ball throw
	[System.NonSerialized]
	public static bool is_game_over = false;//this is for game over condition
	[System.NonSerialized]
	public static bool is_stone_throw = false;//this is for game over 
	[System.NonSerialized]
	public static bool is_game_completed = false;
	[System.NonSerialized]
	public static bool is_new_record_found = false;
	[System.NonSerialized]
	public static bool is_last_ball_collide_with_any_can = false;
	[System.NonSerialized]
	public static bool is_demand_for_set_position_of_ball = false;
	/// <summary>
	/// Counts throws made since this scene's Start.
	/// </summary>
	int balls_for_this_level ;
	
	//===============================================================//
	//total stone throw in single level
	[System.NonSerialized]
	public static int stone_throw_in_single_level;
	
	
	//=============================================================
	
	// Controls
	public Rigidbody projectile;
	
	//=============================================
	
	public Texture2D final_ball_texture;
	/// <summary>
	/// Throws 1 to 4 use simple_ball_texture, and the fifth, last throw uses final_ball_texture,
	/// both on the thrown ball and on ballModel.
	/// </summary>
	public Texture2D simple_ball_texture;
	/// <summary>
	/// The ball shown waiting before a throw; next_ball_load swaps its texture so that it shows
	/// which ball comes next.
	/// </summary>
	public Renderer ballModel; // control ball during game play
	/// <summary>
	/// Set in Start from the PlayerPrefs "sound" key: 0 turns sound off and any other value turns
	/// it on.
	/// </summary>
	private bool  is_sound_on = false;	
	
	// for the sound effects 
	public AudioClip swapslow;
	public AudioClip swapmediumslow;
	public AudioClip swapfast;
	public AudioClip swapmediumfast;
	public AudioClip Level_completed;
	public AudioClip Level_failed;
	//=====================================
	
	//variables for level no  show on sides//
	public Texture2D[] LevelnoTexture;
	/// <summary>
	/// Prefab copied once for each level-number marker.
	/// </summary>
	public GameObject levelnoObject;
	public GameObject handHelpObject;
	//=====================================
	//instantiate objects 
	GameObject mod1;
	GameObject mod2;
	GameObject mod3;
	GameObject mod4;
	GameObject mod5;
	GameObject mod6;
	/// <summary>
	/// Exists only when levelNo was 1 at Start, and is_hand_created records that.
	/// </summary>
	GameObject handhelp;
	bool is_hand_created = false;
	//=========================================
	
	//-----------------------------------------
	//level failed settings
	public	GameObject nextscene_window_open;
	[System.NonSerialized]
	public static bool is_show_window_nextsceneopen = false;
	[System.NonSerialized]
	public static bool not_now_open_scene =false;
	/// <summary>
	/// Makes the Fader animation message go out only once during the completion delay.
	/// </summary>
	public bool chk ;
	[System.NonSerialized]
	public static bool is_move_levelfailed =false;
	/// <summary>
	/// Makes the completion sound and the multiplier update happen on the first completion frame
	/// only.
	/// </summary>
	bool is_level_completed_sound_play= false ;
	
	/// <summary>
	/// Resets gravity, time scale, per-level statics and the shared can counter, because statics
	/// keep their values across scene loads. It then reads the sound setting and builds the
	/// level-number markers and hand hint from levelNo, which the previous completion has already
	/// increased.
	/// </summary>
	public void  Start ()
	{
		Fader = GameObject.Find("Fader");	
		check = true;
		// Undoes any time scale left over from an earlier scene.
		Time.timeScale = 1;
		Physics.gravity = new Vector3 (0, gravity , 0);
		// Passes this scene's number to the back-press handler's static field.
		onbackpress.sceneno =sceneNo ; 
		waittimer = 0;
		totalCan = total_box;
		waittimer_for_game_complete = 0;
		stone_throw_in_single_level = 0;
		// The completion check compares this shared counter with total_box, so it must start at
		// zero, or cans from an earlier level would count.
		score.total_can_falldown=0; 
		ball_throw_per_level = 0 ;
		wait_after_lastballthrow = 0;
		balls_for_this_level = 0 ;
		is_game_completed = false ;
		is_new_record_found = false ;
		is_stone_throw = false;
		is_game_over = false;
		is_last_ball_collide_with_any_can = false;
		is_demand_for_set_position_of_ball = false;
		
		//---sound condition here-----
		if ( PlayerPrefs.GetInt ("sound")==0 ){
			is_sound_on = false ;	
		}
		else
			is_sound_on = true ;	
		//-----------------------------
		
		level_no_show();
		show_handHelp();
	}
	
	
	/// <summary>
	/// Runs in a fixed order each frame: throw input, completion check, ball reset, best-score
	/// save, record banner, failure timeout, then hand hint. The whole frame is skipped while the
	/// unlock window is open, and only the throw is skipped while back is pressed.
	/// </summary>
	public void Update ()
	{
		
		if (!not_now_open_scene){
			if(!onbackpress.is_back_press)
				
			{
				throw_stone();
				
			}
			
			//next level load condition there will be pass the total can in game
			next_level_load();
			next_ball_load();
			
			// Key is "BestScore" plus sceneNo. When score.scores goes above it, the new value is
			// saved, the score board is told and the record flag is raised.
			best_score = PlayerPrefs.GetInt("BestScore"+sceneNo);
			if(score.scores>best_score){
				best_score = score.scores;
				PlayerPrefs.SetInt("BestScore"+sceneNo, best_score);
				GameObject.Find("score_board").gameObject.SendMessage("best_scoreshow");
				is_new_record_found = true ;
			}
			if(is_new_record_found)
				newrecord();
			
			//if is_game_over is true show game over window
			wait_after_lastball_throw();
			movehandhelpmodel();
		}	
		
	}// ends update 
	
	//MARK:Methods
	public void throw_stone(){
		if ( total_throw_ball < 5 ){
			RaycastHit hit;
			if (throw_ball_calculation.islaunch_ball && Input.GetButtonUp("Fire1")){
				// Cleared before the raycast, so one release starts at most one launch. If the ray
				// hits nothing, no ball is thrown and the launch stays locked until the flag is
				// set again.
				throw_ball_calculation.islaunch_ball = false ;
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if (Physics.Raycast (ray.origin, ray.direction, out hit)) {  
					Debug.DrawLine (ray.origin, hit.point, Color.red);
					// SendMessage calls the receiver at once, so definepower and definespeed are
					// refreshed before the next two lines read them.
					GameObject.Find("shooter1").SendMessage("set_speedandpower");
					power = throw_ball_calculation.definepower;
					projectileSpeed = throw_ball_calculation.definespeed;
					Rigidbody rigidbodyInstance = Instantiate(projectile, transform.position, Quaternion.identity);
					// The direction is not normalized, so the force grows with distance: a hit
					// point 10 units away at power 60 gives a force of 600.
					rigidbodyInstance.AddForce((hit.point - transform.position)*(power));
					// Setting velocity replaces any current velocity with a straight-up speed. The
					// force added above is applied in the next physics step, so the ball gets
					// both.
					rigidbodyInstance.velocity = projectileSpeed*new Vector3 (0,1,0); 
					total_throw_ball++;
					ball_throw_per_level++;
					balls_for_this_level++;
					
					
					is_stone_throw = true ;
					stone_throw_in_single_level++;
					GameObject.Find("score_board").gameObject.SendMessage("throw_stone");
					GameObject.Find("new_ball").gameObject.SendMessage("reset_position_of_ball");
					is_demand_for_set_position_of_ball = true;
					swap_sound();
					// Restarts the failure timeout from this throw.
					waittimer = 0 ;
					// Checks after each throw whether the score now unlocks the next scene.
					show_window_nextsceneopen();
					// total_throw_ball was already incremented, so the values 1 to 4 mean an
					// ordinary ball and 5 means the last one.
					if (total_throw_ball <=4)//if ball thrown every time
						rigidbodyInstance.GetComponent<Renderer>().material.mainTexture = simple_ball_texture;
					else
						rigidbodyInstance.GetComponent<Renderer>().material.mainTexture = final_ball_texture;
					print(total_throw_ball);
					
				} // ends if Physics.raycast 
			}// ends if throw_ball_calculation.islaunch_ball
		}// ends total_throw_ball<5
		// Once five throws are used and the game is not over, further launches are blocked and the
		// score is saved under "Player Score" on every frame.
		if (!is_game_over){
			if (total_throw_ball >= 5){
				throw_ball_calculation.islaunch_ball = false;
				stone_throw_in_single_level = 0;
				PlayerPrefs.SetInt ("Player Score", score.scores);
				
			}
		}
	}//ends throw_stone methods 
	
	
	/// <summary>
	/// When the fallen cans reach total_box, it updates the multiplier and plays the sound once,
	/// asks Fader to animate after 2 seconds, and after 3 seconds clears the can count, refunds one
	/// throw, raises levelNo and loads levelToLoad.
	/// </summary>
	public void  next_level_load(){
		if (score.total_can_falldown >= total_box){ 
			if (!is_level_completed_sound_play)
				scores_multiple();
			if (!is_level_completed_sound_play){
				if (is_sound_on)
					GetComponent<AudioSource>().PlayOneShot(Level_completed);
				is_level_completed_sound_play =true;
			}
			is_game_completed = true ;
			waittimer_for_game_complete+=Time.deltaTime;
			if (waittimer_for_game_complete >= 2 && !chk)
			{
				chk = true;
				GameObject.Find("Fader").gameObject.SendMessage("Animate");
			}
			if (waittimer_for_game_complete >= 3) {
				score.total_can_falldown=0;
				if(total_throw_ball>0)
					total_throw_ball --;
				levelNo ++;
				waittimer_for_game_complete = 0 ;
				// Scene 1 unlocks key "unlockscene2", scene 2 unlocks "unlockscene3" and scene 3
				// unlocks "unlockscene4"; scene 4 unlocks nothing.
				if (levelToLoad == "select scene"){
					if(sceneNo==1)
						PlayerPrefs.SetInt ("unlockscene"+2, 1);
					else if(sceneNo==2)
						PlayerPrefs.SetInt ("unlockscene"+3, 1);
					else if(sceneNo==3)
						PlayerPrefs.SetInt ("unlockscene"+4, 1);
				}
				Application.LoadLevel (levelToLoad);
			}	
		}
	}
	/// <summary>
	/// While fewer than five throws are used, it sends one reposition request after each throw and
	/// sets the texture of the waiting ball.
	/// </summary>
	public void  next_ball_load(){
		if (total_throw_ball < 5 ){
			// Consumes the request raised in throw_stone, so the new_ball message and the
			// setballmovements flag go out once per throw.
			if (is_demand_for_set_position_of_ball && total_throw_ball <= 4) {
				GameObject.Find("new_ball").gameObject.SendMessage("reset_position_of_ball");
				is_demand_for_set_position_of_ball = false ;
				setballmovements.is_setposition_of_ball=true ;
			}
			// With 4 throws used the next ball is the fifth, so the waiting ball already shows the
			// final texture.
			if (total_throw_ball < 4)
				ballModel.material.mainTexture = simple_ball_texture;
			else
				ballModel.material.mainTexture = final_ball_texture;
		}
	}
	
	
	/// <summary>
	/// Ends the level as failed after 10 seconds without a new throw when
	/// is_last_ball_collide_with_any_can is set. Otherwise it waits 5 seconds after the fifth
	/// throw. On that frame it plays the failure sound and tells the levelfailed object to show the
	/// scores and play.
	/// </summary>
	public void  wait_after_lastball_throw(){
		if (!is_game_over && !is_game_completed){
			if(is_last_ball_collide_with_any_can)
			{
				// Counts from the latest throw, since throw_stone sets waittimer to 0.
				waittimer += Time.deltaTime ;
				if (waittimer >= 10)
				{
					score.total_can_falldown=0;
					waittimer = 0;
					is_game_over = true;
				}
			}
			else if (total_throw_ball>= 5){
				waittimer += Time.deltaTime ;
				if ( waittimer >= 5) {
					score.total_can_falldown=0;
					waittimer = 0;
					
					if (!is_last_ball_collide_with_any_can)
						is_game_over = true;
				}
			}
			// Inside the outer guard, so this block runs only on the frame is_game_over turns
			// true.
			if (is_game_over){
				if(is_sound_on)
					GetComponent<AudioSource>().PlayOneShot(Level_failed);
				GameObject.Find("levelfailed").gameObject.SendMessage("best_score_show");
				GameObject.Find("levelfailed").gameObject.SendMessage("totalscore_show");
				GameObject.Find("levelfailed").gameObject.SendMessage("play");
				is_move_levelfailed = true;
			}
		}
	}//ends wait_after_lastball_throw
	/// <summary>
	/// While failure is active, each call moves the levelfailed object 0.5 units left on x until it
	/// reaches the threshold. The speed depends on the number of calls, not on time.
	/// </summary>
	public void move_level_failed(){
		if (is_move_levelfailed ){
			if (GameObject.Find("levelfailed").transform.position.x > 1.496796f){
				Vector3 levelfailedPosition = GameObject.Find("levelfailed").transform.position;
				levelfailedPosition.x = GameObject.Find("levelfailed").transform.position.x - 0.5f; 
				GameObject.Find("levelfailed").transform.position = levelfailedPosition;
			}
			
		}
	}
	/// <summary>
	/// Each call raises the newrecord object's z by 3 while it is at most 94, so it stops at the
	/// first value above 94: starting at 90, it goes to 93 and then 96 and stops.
	/// </summary>
	public void  newrecord(){
		if (GameObject.Find("newrecord").transform.position.z <= 94){
			Vector3 newrecordPosition = GameObject.Find("newrecord").transform.position;
			newrecordPosition.z = GameObject.Find("newrecord").transform.position.z +3 ;
			GameObject.Find("newrecord").transform.position = newrecordPosition;
		}
	}
	/// <summary>
	/// Picks a swap clip only for the exact power values listed. Any other power plays no sound,
	/// and nothing plays while sound is off.
	/// </summary>
	public void swap_sound(){
		power = throw_ball_calculation.definepower ;
		if (is_sound_on){ 
			if ( power == 250 || power == 140){//for range 3
				GetComponent<AudioSource>().PlayOneShot(swapfast);
			}
			else if (power == 100  ){//for range 2
				GetComponent<AudioSource>().PlayOneShot(swapmediumfast);
			}
			else if (power == 60 || power == 45 ){ //for range 1
				GetComponent<AudioSource>().PlayOneShot(swapmediumslow);
			}
			else if ( power == 32 ){//for range 1
				GetComponent<AudioSource>().PlayOneShot(swapslow);
			}
		}
	} // swap sound ends here
	
	/// <summary>
	/// Clearing a level with exactly one throw raises the multiplier by one, up to 9: four
	/// one-throw clears in a row take it from 1 to 5. Clearing with more than one throw sets it
	/// back to 1, and zero throws leave it unchanged.
	/// </summary>
	public void  scores_multiple(){
		Debug.Log("score.total_can_falldown= "+score.total_can_falldown+"  totalCan=  "+totalCan+"   ball_throw_per_level= "+ball_throw_per_level);
		if(ball_throw_per_level>1)
			scoreMultiples=1;
		if(ball_throw_per_level ==1 && scoreMultiples < 9)
			scoreMultiples++;
	}
	/// <summary>
	/// Picks the marker layout for sceneNo; any value other than 1 to 4 shows no markers.
	/// </summary>
	public void  level_no_show(){
		if(sceneNo == 1)
			show_level_no_scene1();
		if(sceneNo == 2)
			show_level_no_scene2();
		if(sceneNo == 3)
			show_level_no_scene3();
		if(sceneNo == 4)
			show_level_no_scene4();
		
	}
	
	/// <summary>
	/// Shows levelNo as a tally in two rows of three markers. Each full group of five uses texture
	/// index 4, and the last marker uses the remainder. For levelNo 13 that means two markers with
	/// index 4 and one with index 2, for 5+5+3. Levels above 30 match no branch and show nothing.
	/// </summary>
	public void  show_level_no_scene1(){
		if(levelNo <= 5){
			mod1 = Instantiate(levelnoObject, new Vector3(-16.50935f, 83.88792f,97.0463f), Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[levelNo-1];
		}
		else if(levelNo >5 && levelNo<=10){
			print("6");
			mod1 = Instantiate(levelnoObject, new Vector3(-16.50935f, 83.88792f,97.0463f), Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod2 = Instantiate(levelnoObject, new Vector3(-3.671444f, 83.88792f,97.0463f), Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[levelNo-6];
		}
		else if(levelNo > 10 &&  levelNo <= 15){
			print("12");
			mod1 = Instantiate(levelnoObject, new Vector3(-16.50935f, 83.88792f,97.0463f), Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod2 = Instantiate(levelnoObject, new Vector3(-3.671444f, 83.88792f,97.0463f), Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod3 = Instantiate(levelnoObject, new Vector3(8.63786f, 83.88792f,97.0463f), Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[levelNo-11];
			
		}
		else if(levelNo > 15 &&  levelNo <= 20){
			print("12");
			mod1 = Instantiate(levelnoObject, new Vector3(-16.50935f, 83.88792f,97.0463f), Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod2 = Instantiate(levelnoObject, new Vector3(-3.671444f, 83.88792f,97.0463f), Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod3 = Instantiate(levelnoObject, new Vector3(8.63786f, 83.88792f,97.0463f), Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod4 = Instantiate(levelnoObject, new Vector3(-16.50935f, 76.1657f,97.0463f), Quaternion.identity);
			mod4.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[levelNo-16];
			
		}
		else if(levelNo > 20 &&  levelNo <= 25){
			print("12");
			mod1 = Instantiate(levelnoObject, new Vector3(-16.50935f, 83.88792f,97.0463f), Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod2 = Instantiate(levelnoObject, new Vector3(-3.671444f, 83.88792f,97.0463f), Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod3 = Instantiate(levelnoObject, new Vector3(8.63786f, 83.88792f,97.0463f), Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod4 = Instantiate(levelnoObject, new Vector3(-16.50935f,76.1657f,97.0463f), Quaternion.identity);
			mod4.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod5 = Instantiate(levelnoObject, new Vector3(-3.671444f, 76.1657f,97.0463f), Quaternion.identity);
			mod5.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[levelNo-21];
			
		}
		else if(levelNo > 25 &&  levelNo <= 30){
			print("12");
			mod1 = Instantiate(levelnoObject, new Vector3(-16.50935f, 83.88792f,97.0463f), Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod2 = Instantiate(levelnoObject, new Vector3(-3.671444f, 83.88792f,97.0463f), Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod3 = Instantiate(levelnoObject, new Vector3(8.63786f, 83.88792f,97.0463f), Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod4 = Instantiate(levelnoObject, new Vector3(-16.50935f,76.1657f,97.0463f), Quaternion.identity);
			mod4.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod5 = Instantiate(levelnoObject, new Vector3(-3.671444f, 76.1657f,97.0463f), Quaternion.identity);
			mod5.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod6 = Instantiate(levelnoObject, new Vector3(8.63786f, 76.1657f,97.0463f), Quaternion.identity);
			mod6.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[levelNo-26];
			
		}
	} // ends show_level_no_scene1
	
	/// <summary>
	/// Same tally scheme as scene 1, with the two rows of three placed for this scene.
	/// </summary>
	public void show_level_no_scene2(){
		if(levelNo <= 5){
			print("1");
			mod1 = Instantiate(levelnoObject, new Vector3(15.86239f,-36.12883f,96.52193f), Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[levelNo-1];
			
		}
		else if(levelNo > 5 && levelNo <=10){
			print("6");
			mod1 = Instantiate(levelnoObject, new Vector3(15.86239f,-36.12883f,96.52193f), Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod2 = Instantiate(levelnoObject,new Vector3(27.94358f,-36.12883f,96.52193f), Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[levelNo-6];
		}
		else if(levelNo > 10  &&  levelNo <= 15){
			print("12");
			mod1 = Instantiate(levelnoObject, new Vector3(15.86239f,-36.12883f,96.52193f), Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod2 = Instantiate(levelnoObject,new Vector3(27.94358f,-36.12883f,96.52193f), Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod3 = Instantiate(levelnoObject, new Vector3(40.02477f,-36.12883f,96.52193f), Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[levelNo-11];
		}
		else if(levelNo > 15 &&  levelNo <= 20){
			print("12");
			mod1 = Instantiate(levelnoObject, new Vector3(15.86239f,-36.12883f,96.52193f), Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod2 = Instantiate(levelnoObject, new Vector3(27.94358f,-36.12883f,96.52193f), Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod3 = Instantiate(levelnoObject, new Vector3(40.02477f,-36.12883f,96.52193f), Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod4 = Instantiate(levelnoObject, new Vector3(15.86239f,-43.47758f,96.52193f), Quaternion.identity);
			mod4.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[levelNo-16];
		}
		else if(levelNo > 20 &&  levelNo <= 25){
			print("12");
			mod1 = Instantiate(levelnoObject, new Vector3(15.86239f,-36.12883f,96.52193f), Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod2 = Instantiate(levelnoObject, new Vector3(27.94358f,-36.12883f,96.52193f), Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod3 = Instantiate(levelnoObject, new Vector3(40.02477f,-36.12883f,96.52193f), Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod4 = Instantiate(levelnoObject, new Vector3(15.86239f,-43.47758f,96.52193f), Quaternion.identity);
			mod4.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod5 = Instantiate(levelnoObject, new Vector3(27.94358f,-43.47758f,96.52193f), Quaternion.identity);
			mod5.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[levelNo-21];
		}
        else if (levelNo > 25 && levelNo <= 30)
        {
            print("12");
            mod1 = Instantiate(levelnoObject, new Vector3(15.86239f,-36.12883f,96.52193f), Quaternion.identity);
            mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
            mod2 = Instantiate(levelnoObject, new Vector3(27.94358f,-36.12883f,96.52193f), Quaternion.identity);
            mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
            mod3 = Instantiate(levelnoObject, new Vector3(40.02477f,-36.12883f,96.52193f), Quaternion.identity);
            mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
            mod4 = Instantiate(levelnoObject, new Vector3(15.86239f,-43.47758f,96.52193f), Quaternion.identity);
            mod4.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
            mod5 = Instantiate(levelnoObject, new Vector3(27.94358f,-43.47758f,96.52193f), Quaternion.identity);
            mod5.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
            mod6 = Instantiate(levelnoObject, new Vector3(40.02477f,-43.47758f,96.52193f), Quaternion.identity);
            mod6.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[levelNo-26];
        }
	} // ends level_no_scene2 methods
	
	
	/// <summary>
	/// Same tally scheme as scene 1, with the two rows of three at this scene's positions.
	/// </summary>
	public void  show_level_no_scene3(){
		if(levelNo <= 5){
			print("1");
			mod1 = Instantiate(levelnoObject, new Vector3(-30.23136f,-22.70735f,96.52193f), Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[levelNo-1];
			
		}
		else if(levelNo >5 && levelNo <=10){
			print("6");
			mod1 = Instantiate(levelnoObject,new Vector3(-30.23136f,-22.70735f,96.52193f), Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod2 = Instantiate(levelnoObject, new Vector3(-18.10117f,-22.70735f,96.52193f), Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[levelNo-6];
		}
		else if(levelNo > 10  &&  levelNo <= 15){
			print("12");
			mod1 = Instantiate(levelnoObject, new Vector3(-30.23136f,-22.70735f,96.52193f), Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod2 = Instantiate(levelnoObject, new Vector3(-18.10117f,-22.70735f,96.52193f), Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod3 = Instantiate(levelnoObject, new Vector3(-5.970985f,-22.70735f,96.52193f), Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[levelNo-11];
		}
		else if(levelNo > 15 &&  levelNo <= 20){
			print("12");
			mod1 = Instantiate(levelnoObject, new Vector3(-30.23136f,-22.70735f,96.52193f), Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod2 = Instantiate(levelnoObject, new Vector3(-18.10117f,-22.70735f,96.52193f), Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod3 = Instantiate(levelnoObject, new Vector3(-5.970985f,-22.70735f,96.52193f), Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod4 = Instantiate(levelnoObject, new Vector3(-30.23136f,-29.808f,96.52193f), Quaternion.identity);
			mod4.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[levelNo-16];
		}
		else if(levelNo > 20 &&  levelNo <= 25){
			print("12");
			mod1 = Instantiate(levelnoObject, new Vector3(-30.23136f,-22.70735f,96.52193f), Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod2 = Instantiate(levelnoObject, new Vector3(-18.10117f,-22.70735f,96.52193f), Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod3 = Instantiate(levelnoObject, new Vector3(-5.970985f,-22.70735f,96.52193f), Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod4 = Instantiate(levelnoObject, new Vector3(-30.23136f,-29.808f,96.52193f), Quaternion.identity);
			mod4.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod5 = Instantiate(levelnoObject, new Vector3(-18.10117f,-29.808f,96.52193f), Quaternion.identity);
			mod5.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[levelNo-21];
		}
        else if (levelNo > 25 && levelNo <= 30)
        {
            print("12");
            mod1 = Instantiate(levelnoObject, new Vector3(-30.23136f,-22.70735f,96.52193f), Quaternion.identity);
            mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
            mod2 = Instantiate(levelnoObject, new Vector3(-18.10117f,-22.70735f,96.52193f), Quaternion.identity);
            mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
            mod3 = Instantiate(levelnoObject, new Vector3(-5.970985f,-22.70735f,96.52193f), Quaternion.identity);
            mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
            mod4 = Instantiate(levelnoObject, new Vector3(-30.23136f,-29.808f,96.52193f), Quaternion.identity);
            mod4.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
            mod5 = Instantiate(levelnoObject, new Vector3(-18.10117f,-29.808f,96.52193f), Quaternion.identity);
            mod5.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
            mod6 = Instantiate(levelnoObject, new Vector3(-5.970985f,-29.808f,96.52193f), Quaternion.identity);
            mod6.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[levelNo-26];
        }
		
	}//ends level_no_scene3
	
	/// <summary>
	/// Same tally scheme as scene 1, but the six markers sit in one row.
	/// </summary>
	public void  show_level_no_scene4(){
		if(levelNo <= 5){
			print("1");
			mod1 = Instantiate(levelnoObject, new Vector3(-27.91928f, 118.2591f,96.17793f), Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[levelNo-1];
		}
		else if(levelNo > 5 &&  levelNo <= 10){
			print("6");
			mod1 = Instantiate(levelnoObject, new Vector3(-27.91928f, 118.2591f,96.17793f), Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod2 = Instantiate(levelnoObject, new Vector3(-14.2762f, 118.2591f,96.17793f), Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[levelNo-6];
		}
		else if(levelNo > 10 &&  levelNo <= 15){
			print("12");
			mod1 = Instantiate(levelnoObject, new Vector3(-27.91928f, 118.2591f,96.17793f), Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod2 = Instantiate(levelnoObject, new Vector3(-14.2762f, 118.2591f,96.17793f), Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod3 = Instantiate(levelnoObject, new Vector3(-1.710201f, 118.2591f,96.17793f), Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[levelNo-11];
		}
		else if(levelNo > 15 &&  levelNo <= 20){
			print("12");
			mod1 = Instantiate(levelnoObject, new Vector3(-27.91928f, 118.2591f,96.17793f), Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod2 = Instantiate(levelnoObject, new Vector3(-14.2762f, 118.2591f,96.17793f), Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod3 = Instantiate(levelnoObject, new Vector3(-1.710201f, 118.2591f,96.17793f), Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod4 = Instantiate(levelnoObject, new Vector3(10.8558f, 118.2591f,96.17793f), Quaternion.identity);
			mod4.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[levelNo-16];
		}
		else if(levelNo > 20 &&  levelNo <= 25){
			print("12");
			mod1 = Instantiate(levelnoObject, new Vector3(-27.91928f, 118.2591f,96.17793f), Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod2 = Instantiate(levelnoObject, new Vector3(-14.2762f, 118.2591f,96.17793f), Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod3 = Instantiate(levelnoObject, new Vector3(-1.710201f, 118.2591f,96.17793f), Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod4 = Instantiate(levelnoObject, new Vector3(10.8558f, 118.2591f,96.17793f), Quaternion.identity);
			mod4.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
			mod5 = Instantiate(levelnoObject, new Vector3(22.70381f, 118.2591f,96.17793f), Quaternion.identity);
			mod5.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[levelNo-21];
		}
        else if (levelNo > 25 && levelNo <= 30)
        {
            print("12");
            mod1 = Instantiate(levelnoObject, new Vector3(-27.91928f, 118.2591f,96.17793f), Quaternion.identity);
            mod1.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
            mod2 = Instantiate(levelnoObject, new Vector3(-14.2762f, 118.2591f,96.17793f), Quaternion.identity);
            mod2.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
            mod3 = Instantiate(levelnoObject, new Vector3(-1.710201f, 118.2591f,96.17793f), Quaternion.identity);
            mod3.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
            mod4 = Instantiate(levelnoObject, new Vector3(10.8558f, 118.2591f,96.17793f), Quaternion.identity);
            mod4.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
            mod5 = Instantiate(levelnoObject, new Vector3(22.70381f, 118.2591f,96.17793f), Quaternion.identity);
            mod5.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[4];
            mod6 = Instantiate(levelnoObject, new Vector3(35.26981f, 118.2591f,96.17793f), Quaternion.identity);
            mod6.GetComponent<Renderer>().material.mainTexture = LevelnoTexture[levelNo-26];
        }
		
	}//ends level_no_scene4
	
	/// <summary>
	/// Creates the hand hint only on level 1 and records it, so movehandhelpmodel never touches a
	/// missing object.
	/// </summary>
	public void  show_handHelp(){
		if( levelNo ==1 ) {
			handhelp = Instantiate(handHelpObject, new Vector3(.483556f, 21.2562f,-52.49283f), Quaternion.identity);
			is_hand_created = true ;
		}
	}
	/// <summary>
	/// Moves the hand up by 0.05 each frame until y reaches the upper limit, then snaps it back to
	/// the starting height; one cycle takes about 57 frames. While a launch is possible, the hand
	/// is moved to x 30.
	/// </summary>
	public void  movehandhelpmodel(){
		if(levelNo == 1 && is_hand_created){
			Vector3 handPosition = handhelp.transform.position;
			if( handhelp.transform.position.y < 24.06278f )
				handPosition.y = handhelp.transform.position.y + .05f ;
			else
				handPosition.y = 21.2562f;
			handhelp.transform.position = handPosition;
			if (throw_ball_calculation.islaunch_ball){
				handPosition = handhelp.transform.position;
				handPosition.x = 30 ;
				handhelp.transform.position = handPosition;
			}
		}
		
	}
	
	/// <summary>
	/// Adds the saved "Total Score" for this scene to the current score and compares the sum with
	/// this scene's threshold. For scene 2 with 3500 saved and 600 scored, 4100 reaches 4000, so
	/// the window opens once, Update stops and the window is told scene 3 comes next. Scene 4 never
	/// opens it.
	/// </summary>
	public void show_window_nextsceneopen(){
		total_score = PlayerPrefs.GetInt ("Total Score"+sceneNo);
		Debug.Log("total score  = "+(total_score+score.scores)+"each_screen_score[sceneNo-1]=  "+each_screen_score[sceneNo-1]);
		if ((total_score+score.scores) >= each_screen_score[sceneNo-1] && !is_show_window_nextsceneopen && sceneNo<4){
			Instantiate (nextscene_window_open,new Vector3(1.2f,32,-52.66117f),Quaternion.identity);
			is_show_window_nextsceneopen = true ;
			not_now_open_scene = true ;
			nextsceneplayscenewindow.sceneno = sceneNo+1 ;
		}
	}
	
	/// <summary>
	/// Writes the Android entry of the APP_IDS dictionary.
	/// </summary>
	public void Main() {
	//MARK:Enter your App IDs below
	APP_IDS["Android"] = "copy your Android RevMob App ID here";
	}
}
