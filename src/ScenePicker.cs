/*
 * Survives scene loads and shows a Next Scene button that steps through build indices 0 to 8,
 * destroying itself when wrapping from 8 back to 0.
 */
using UnityEngine;

public class ScenePicker : MonoBehaviour {
	private int currentScene;
	void Awake()
		
	{
		DontDestroyOnLoad(gameObject);
		
	}
	void OnGUI()
	{
		if (GUI.Button(new Rect(Screen.width / 2 - 50, 50, 100, 20), "Next Scene"))
		{
			if(currentScene == 8)
			{
				currentScene = 0;
				Application.LoadLevel(currentScene);
				Destroy(gameObject);
			}
			else
				currentScene ++;
			Application.LoadLevel(currentScene);
			
		}
	}
}
