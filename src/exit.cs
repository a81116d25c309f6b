/*
 * Shows a quit-confirmation dialog, laid out in a 1280x800 reference space and stretched to fit
 * the screen. Yes quits the application. No shows and reloads a StartApp ad, turns the main object
 * back on and hides this one.
 */
using UnityEngine;
using ChartboostSDK;

public class exit : MonoBehaviour {
	
	public GUIStyle Background;
	
	public Rect bg_pos;
	
	public GUIStyle Yes_btn;
	
	public Rect y_pos;
	
	public GUIStyle No_btn;
	
	public Rect n_pos;

	public GameObject main;


		
	float native_width = 1280f;
	

	float native_height = 800f;
	
	// Use this for initialization
	void Start () {
		StartApp.StartAppWrapper.showAd ();
		 StartApp.StartAppWrapper.loadAd();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{
		
		// A 1920x1080 screen gives rx 1.5 and ry 1.35, so every Rect scales by those factors.
		float rx = Screen.width / native_width;
	
		float ry = Screen.height / native_height;
		

		GUI.matrix = Matrix4x4.TRS (new Vector3 (0f,0f,0.0f), Quaternion.identity, new Vector3 (rx,ry,1.0f));


		GUI.Box (bg_pos , "Do You Really Want To Quit?", Background);
			
		    // Because of else if, only one button can act in a single GUI pass.
		    if (GUI.Button (y_pos  , "Yes", Yes_btn)) {
				Application.Quit();
		}

			 else if (GUI.Button (n_pos  , "No", No_btn)) {

			StartApp.StartAppWrapper.showAd ();
			 StartApp.StartAppWrapper.loadAd();
				main.SetActive(true);
				gameObject.SetActive(false);
			}
			
				
		
		
	}
	

}
