/*
 * Drives the end-of-round screen. While the game is over it blinks the try-again sign between two
 * textures, and a click on the try-again collider reloads the level and resets the shared
 * counters. best_score_show and totalscore_show split a number into up to four decimal digits and
 * set one digit texture per renderer, with the ones digit at index 0. Stored scores come from
 * PlayerPrefs keys built from sceneNo.
 */
using UnityEngine;


[System.Serializable]
public class setscores : MonoBehaviour
{

	
	public GameObject Myadds;
	
	[System.NonSerialized]
	public static int scores=0;
	
	/// <summary>
	/// Suffix for the PlayerPrefs keys; for example, sceneNo 1 reads "BestScore1" and "Total
	/// Score1".
	/// </summary>
	public int sceneNo=1;
	public string scene_name="s1_level1";
	
		[System.NonSerialized]
	public static int total_can_falldown=0;
	
   
   /// <summary>
   /// Indexed by digit value, so it needs textures for 0 through 9.
   /// </summary>
   public Texture2D[] best_score_texture; 
   public Renderer[] best_score_renderer;
   public Renderer[] totalscore_renderer;
   /// <summary>
   /// Two frames for the blinking try-again sign.
   /// </summary>
   public Texture2D[] tryagain_selector; 
   
   private int best_score=0; 
   private int total_score=0; 
   
   public Renderer tryAgain_texture;
   
   private float waittimer=0; 
   private int ans;  
   private int a;
   private int b;
   private int c;
   private int  d;
 
	// Use this for initialization
	public virtual void Start (){
	
		best_score= PlayerPrefs.GetInt("BestScore"+sceneNo);
		print(best_score);
		
	}
	
	public virtual void OnDisable (){
	
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if(Shooter.is_game_over)
		{
	
		  // waittimer cycles from 0 to just over 1 second: the first half shows frame 0, the
		  // second half shows frame 1, then it resets so the blink repeats.
		  waittimer+=Time.deltaTime;
		if(waittimer<=0.5f)
		{
		tryAgain_texture.material.mainTexture=tryagain_selector[0];	
		
		}
		else if(waittimer>0.5f && waittimer<=1)
		{
			tryAgain_texture.material.mainTexture=tryagain_selector[1];	
		}
		else if(waittimer>1)
		{
			waittimer=0;
		
		}
		
		}
		Ray cast_tryagain = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit_tryagain;
		// The ray must hit a collider tagged "tryagain" in the same frame Fire1 is pressed; clicks
		// anywhere else do nothing.
		if((Physics.Raycast(cast_tryagain.origin,cast_tryagain.direction,out hit_tryagain))&& (Input.GetButtonDown("Fire1") &&hit_tryagain.collider.tag=="tryagain"))
		{
		
		
			GameObject.Find ("Integration_Manager").gameObject.SendMessage ("Unity_First");
	GameObject.Find ("Integration_Manager").gameObject.SendMessage ("Hide_Banner2");
			Application.LoadLevel(scene_name);
			// These counters are static and outlive the scene load, so they are cleared here;
			// otherwise the reloaded level would start with the old score, throw count and level.
			score.total_can_falldown=0;
   			score.scores=0;
   			Shooter.total_throw_ball=0;
   			Shooter.scoreMultiples=1;
   			Shooter.is_move_levelfailed=false;
   			Shooter.levelNo=1;
   			
   			
   			
   			Debug.Log("send"); 
			
			
		
		}
	
	}
	/// <summary>
	/// Plays the "FailSlide" clip on this object's Animation component.
	/// </summary>
	public virtual void play ()
	{
		GetComponent<Animation>().Play("FailSlide");
		
	}

	public virtual void best_score_show ()
	{
	
	best_score= PlayerPrefs.GetInt("BestScore"+sceneNo);
	
		// Values above 9999 or below 0 match no branch, so the renderers keep whatever they showed
		// before.
		if(best_score<=9)
		{
		// Below 10 only renderer 0 is used; the higher digit renderers are hidden so no stale
		// digits remain.
		best_score_renderer[0].material.mainTexture=best_score_texture[best_score];
					
		best_score_renderer[1].GetComponent<Renderer>().enabled=false;
		best_score_renderer[2].GetComponent<Renderer>().enabled=false;
		best_score_renderer[3].GetComponent<Renderer>().enabled=false;
		
		}
		 else if(best_score>=10 && best_score<=99)
		{
		// Example: 47 gives ans 4, then a = 47 - 40 = 7 for the ones renderer and b = 4 for the
		// tens.
		ans=	best_score/ 10;
        
        a=best_score- (ans*10);
        
        b=ans  ;
				best_score_renderer[0].material.mainTexture=best_score_texture[a]; 
				best_score_renderer[1].material.mainTexture=best_score_texture[b]; 
				best_score_renderer[1].GetComponent<Renderer>().enabled=true;
				best_score_renderer[2].GetComponent<Renderer>().enabled=false;
				best_score_renderer[3].GetComponent<Renderer>().enabled=false;
		}
		else if(best_score>=100 && best_score<=999)
		{
		
		ans=best_score;
		// Example: 472 gives c 4, leaving 72; then b is 7, leaving 2 as a.
		c=ans/ 100;
		
		ans-=(c*100);
		b=ans/ 10;
		
		ans-=(b*10);
		a=ans;
		   best_score_renderer[0].material.mainTexture=best_score_texture[a]; 
				best_score_renderer[1].material.mainTexture=best_score_texture[b]; 
				best_score_renderer[2].material.mainTexture=best_score_texture[c]; 
				   best_score_renderer[2].GetComponent<Renderer>().enabled=true;
				best_score_renderer[3].GetComponent<Renderer>().enabled=false;
		}
		
		else if(best_score>=1000 && best_score<=9999)
		{
		
		ans=best_score;
		// The same peel-off for four digits; for example, 1305 gives d 1, c 3, b 0 and a 5.
		d=ans/ 1000;
		
		ans-=(d*1000);
	    c=ans/ 100;		
		ans-=(c*100);

		b=ans/ 10;
		ans-=(b*10);

		a=ans;
		
		
		    best_score_renderer[0].material.mainTexture=best_score_texture[a]; 
			best_score_renderer[1].material.mainTexture=best_score_texture[b]; 
			best_score_renderer[2].material.mainTexture=best_score_texture[c]; 
			best_score_renderer[3].material.mainTexture=best_score_texture[d]; 
		    best_score_renderer[3].GetComponent<Renderer>().enabled=true;
		}
	
		// Hides and then shows the banner through messages to the Integration_Manager object,
		// which must exist in the scene, or Find returns null and the call throws.
		GameObject.Find("Integration_Manager").gameObject.SendMessage("Hide_Banner");
		GameObject.Find("Integration_Manager").gameObject.SendMessage("Show_Banner");
	}
	
public virtual void totalscore_show ()
	{
		
		
		// Adds the round score to the stored total.
		total_score = PlayerPrefs.GetInt("Total Score"+sceneNo);
		PlayerPrefs.SetInt("Total Score"+sceneNo,total_score+score.scores);
		// From here on, the display uses the round score alone, not the stored running total just
		// written.
		total_score = score.scores;
 
		// The digit splitting mirrors best_score_show, with the same 0 to 9999 range and renderer
		// order.
		if(total_score<=9)
		{
		totalscore_renderer[0].material.mainTexture=best_score_texture[total_score];			
		totalscore_renderer[1].GetComponent<Renderer>().enabled=false;
		totalscore_renderer[2].GetComponent<Renderer>().enabled=false;
		totalscore_renderer[3].GetComponent<Renderer>().enabled=false;
		
		}
		else if(total_score>=10 && total_score<=99)
		{
		ans=	total_score/ 10;
        
        a=total_score- (ans*10);
        
        b=ans  ;
				totalscore_renderer[0].material.mainTexture=best_score_texture[a]; 
				totalscore_renderer[1].material.mainTexture=best_score_texture[b]; 
				totalscore_renderer[1].GetComponent<Renderer>().enabled=true;
				totalscore_renderer[2].GetComponent<Renderer>().enabled=false;
				totalscore_renderer[3].GetComponent<Renderer>().enabled=false;
		}
		else if(total_score>=100 && total_score<=999)
		{
		
		ans=total_score;
		c=ans/ 100;
		
		ans-=(c*100);
		b=ans/ 10;
		
		ans-=(b*10);
		a=ans;
		   totalscore_renderer[0].material.mainTexture=best_score_texture[a]; 
				totalscore_renderer[1].material.mainTexture=best_score_texture[b]; 
				totalscore_renderer[2].material.mainTexture=best_score_texture[c]; 
				   totalscore_renderer[2].GetComponent<Renderer>().enabled=true;
				totalscore_renderer[3].GetComponent<Renderer>().enabled=false;
		}
		
		else if(total_score>=1000 && total_score<=9999)
		{
		
		ans=total_score;
		d=ans/ 1000;
		ans-=(d*1000);
	    c=ans/ 100;		
		ans-=(c*100);

		b=ans/ 10;
		ans-=(b*10);

		a=ans;
		
		
		    totalscore_renderer[0].material.mainTexture=best_score_texture[a]; 
			totalscore_renderer[1].material.mainTexture=best_score_texture[b]; 
			totalscore_renderer[2].material.mainTexture=best_score_texture[c]; 
			totalscore_renderer[3].material.mainTexture=best_score_texture[d]; 
		    totalscore_renderer[3].GetComponent<Renderer>().enabled=true;
		}
	
	
	}

}
