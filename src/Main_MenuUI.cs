/*
 * Drives the main menu: on start it reveals the main buttons one at a time, matches the sound and
 * music toggles and menu music to PlayerPrefs, and greys out the remove-ads and unlock buttons
 * when those flags are stored. Public methods serve as button handlers that switch panels, flip
 * the stored flags, open store pages, show purchase result messages and forward purchases to
 * Integration_Manager. That singleton must exist before Exit, Back_To_Main or Purchase run.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Main_MenuUI : MonoBehaviour
{
	/// <summary>
	/// Set by the first instance to start; later instances leave it unchanged.
	/// </summary>
	public static Main_MenuUI Instance;

	public GameObject[] Main_Btns;
	public GameObject[] Sound_Btns;
	public GameObject[] Music_Btns;

	public GameObject MainMenu_Panel;
	public GameObject Settings_Panel;
	public GameObject Exit_Panel;

	public GameObject Msg_Box;
	public Text Title;
	public Text Msg;
	public Button RA_Btn;
	public Button UL_Btn;

	/// <summary>
	/// Index of the next main button to reveal; starts at 0 and only grows.
	/// </summary>
	int G_Num;
	void Start () 
	{
		if(Instance == null)
		{
			Instance = this;
		}

		StartCoroutine(Game_Btns());
		Sound_Music_Btns();
		if(PlayerPrefs.GetInt("Ads_Removed", 0) == 1)
		{
			RA_Btn.interactable = false;
		}
		// The key is "unlockscene4", since the int is appended to the string; a missing key reads
		// as 0, so the button stays enabled.
		if(PlayerPrefs.GetInt("unlockscene"+4) == 1)
		{
			UL_Btn.interactable = false;
		}
		
	}
	
	
	void Sound_Music_Btns()
	{
		
		
		// Missing keys default to 1, so sound and music start on; index 0 of each pair is the
		// button shown while on, index 1 while off.
		if(PlayerPrefs.GetInt("sound", 1) == 1)
		{
			Sound_Btns[0].SetActive(true);
			Sound_Btns[1].SetActive(false);
		}
		
		else
		{
			Sound_Btns[1].SetActive(true);
			Sound_Btns[0].SetActive(false);
		}	
		
		
		if(PlayerPrefs.GetInt("music", 1) == 1)
		{
			Music_Btns[0].SetActive(true);
			Music_Btns[1].SetActive(false);
			
			gameObject.GetComponent<AudioSource>().Play();
		}
		
		else
		{
			Music_Btns[1].SetActive(true);
			Music_Btns[0].SetActive(false);
			
			gameObject.GetComponent<AudioSource>().Stop();
		}		
	}
	
	
	
	void Update () 
	{
	
		
	}

	public void Play_Btn()
	{
		// Loads by build index 1 rather than by scene name.
		Application.LoadLevel(1);
	}
	/// <summary>
	/// Starts a fresh copy of itself every 0.35 s, activating one button per step; with 4 buttons
	/// they appear at 0.35, 0.7, 1.05 and 1.4 s, and the chain ends once G_Num reaches Length.
	/// </summary>
	IEnumerator Game_Btns()
	{
		yield return new WaitForSeconds(.35f);
		
		if(G_Num <= Main_Btns.Length-1)
		{
			Main_Btns[G_Num].SetActive(true);
			G_Num++;
			StartCoroutine(Game_Btns());
		}
	}

	public void Exit()
	{
		MainMenu_Panel.SetActive(false);
		Exit_Panel.SetActive(true);
		Integration_Manager.Instance.CB_First();
		
	}

	public void Settings()
	{
		MainMenu_Panel.SetActive(false);
		Settings_Panel.SetActive(true);
		
	}

	public void Back_To_Main()
	{
		Settings_Panel.SetActive(false);
		Exit_Panel.SetActive(false);
		MainMenu_Panel.SetActive(true);
		Integration_Manager.Instance.Unity_First();
		
		
	}

	public void Set_Sound()
	{
		
		// Flips the stored flag between 1 and 0, then refreshes the buttons and music so the UI
		// matches what was saved.
		if(PlayerPrefs.GetInt("sound", 1) == 1)
			PlayerPrefs.SetInt("sound",0);
		
		else
			PlayerPrefs.SetInt("sound",1);
		
		Sound_Music_Btns();		
	}
	
	
	public void Set_Music()
	{
		if(PlayerPrefs.GetInt("music", 1) == 1)
			PlayerPrefs.SetInt("music",0);
		
		else
			PlayerPrefs.SetInt("music",1);
		
		Sound_Music_Btns();
	}

	public void Exit_Yes()
	{
        Application.Quit();
        
	}

	public void More_Games_Btn()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio");
	}

	public void Rate_Us_Btn()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.canknockdown");
	}
	
	public void Msg_Failed()
	{
		Msg_Box.SetActive(true);
		Title.text = "UNSUCCESSFUL!";
		Msg.text = "INAPP PURCHASE FAILED..";
	}
	public void Msg_Complete()
	{
		Msg_Box.SetActive(true);
		Title.text = "CONGRATULATIONS!";
		Msg.text = "INAPP PURCHASE COMPLETE..";
	}
	
	public void Msg_Close()
	{
		Msg_Box.SetActive(false);
	}
	
	/// <summary>
	/// Public so callers can grey out the buttons after a purchase, as Start does from the stored
	/// flags.
	/// </summary>
	public void RA_DISABLE()
	{
		RA_Btn.interactable = false;
	}
	public void UL_DISABLE()
	{
		UL_Btn.interactable = false;
	}
	public void Purchase(string SKU)
	{
		Integration_Manager.Instance.Purchase(SKU);
	}
}
