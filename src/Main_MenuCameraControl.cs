/*
 * Draws an immediate-mode main menu laid out for 1280x800 and stretched to the current screen.
 * Play, rate and more-games each play a click sound and then, after a one-second coroutine wait,
 * load the select scene or open a store page. The sound and sound-off buttons enable each other by
 * resizing rects while setting the listener volume to 0 or 1. Escape swaps this object for the
 * exit object and shows an ad.
 */
using UnityEngine;
using System.Collections;

public class Main_MenuCameraControl : MonoBehaviour {
	public GameObject exit;
	public GUIStyle Play_btn;public Rect pb_pos;
	public GUIStyle Sound_btn;public Rect sb_pos;
	public GUIStyle SoundOff_btn;public Rect sbo_pos;
	public GUIStyle RateUs_btn;public Rect rsb_pos;
	public GUIStyle MoreGames_btn;public Rect mgb_pos;
	private int check;private int check2;private int ab_check;
	public AudioClip buttonsound;

	private float native_width = 1280;
	private float native_height = 800;
	private int checkcamera=1;
	private bool s_check=true;
	void Start()
	{
		// Loads again right after showing, as the Escape branch also does.
		StartApp.StartAppWrapper.loadAd();
		StartApp.StartAppWrapper.showAd();
		StartApp.StartAppWrapper.loadAd();
	}

	void Update () {
	}
	void OnGUI()
	{
		// Ratios of the screen to the design size; on a 1920x1200 screen both are 1.5, so every
		// rect below is drawn 1.5 times larger.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1)); 
		
		if(GUI.Button(pb_pos,"",Play_btn))
		{
			GetComponent<AudioSource>().PlayOneShot(buttonsound);
			StartCoroutine(LoadLevel());
		}
		else if(GUI.Button(sb_pos,"",Sound_btn))
		{
			AudioListener.volume = 0;
			// A zero-size rect leaves this button no area to click, and 200x100 restores the
			// sound-off button, so only one of the pair responds at a time.
			sb_pos.width=0;
			sb_pos.height=0;
			sbo_pos.width=200;
			sbo_pos.height=100;
		}
		else if(GUI.Button(sbo_pos,"",SoundOff_btn))
		{
			AudioListener.volume = 1;
			sb_pos.width=200;
			sb_pos.height=100;
			sbo_pos.width=0;
			sbo_pos.height=0;
		}
		else if(GUI.Button(rsb_pos,"",RateUs_btn))
		{
			GetComponent<AudioSource>().PlayOneShot(buttonsound);
			StartCoroutine(RateUS());
		}
		else if(GUI.Button(mgb_pos,"",MoreGames_btn))
		{
			GetComponent<AudioSource>().PlayOneShot(buttonsound);
			
			StartCoroutine(MoreGames());
		}
		
		
		
		
		
		else if(Input.GetKeyDown(KeyCode.Escape))
		{
			
			// Sitting last in the else-if chain, Escape is only checked on passes where no button
			// above was clicked.
			exit.SetActive(true);
			gameObject.SetActive(false);
			StartApp.StartAppWrapper.showAd();
			StartApp.StartAppWrapper.loadAd();
			
		}		
	}
	IEnumerator LoadLevel()
	{
		// The one-second wait gives the click sound time to play before the scene switch.
		yield return new WaitForSeconds(1);
		Application.LoadLevel("select scene");
		gameObject.SetActive(false);
		
	}
	
	
	IEnumerator RateUS()
	{
		yield return new WaitForSeconds(1);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.canknockdown");
	}
	
	
	IEnumerator MoreGames()
	{
		yield return new WaitForSeconds(1);
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}	
}
