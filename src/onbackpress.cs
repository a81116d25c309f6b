using UnityEngine;

/// <summary>
/// Escape in a level asks whether to leave. While the box is open Shooter throws nothing.
/// </summary>
public class onbackpress : MonoBehaviour {

	public static int sceneno;
	public static bool is_back_press = false;

	public GUIStyle Background;
	public Rect bg_pos;
	public GUIStyle Yes_btn;
	public Rect y_pos;
	public GUIStyle No_btn;
	public Rect n_pos;

	float native_width = 1280f;
	float native_height = 800f;

	public void Start () {
		is_back_press = false;
	}

	public void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
			is_back_press = true;
	}

	void OnGUI () {
		if(!is_back_press)
			return;
		// Laid out at 1280x800 and scaled per axis, as exit.cs does.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0f,0f,0.0f), Quaternion.identity, new Vector3 (rx,ry,1.0f));

		GUI.Box (bg_pos , "Do You Really Want To Leave?", Background);
		if (GUI.Button (y_pos , "Yes", Yes_btn)) {
			Application.LoadLevel("select scene");
		}
		else if (GUI.Button (n_pos , "No", No_btn)) {
			is_back_press = false;
		}
	}
}
