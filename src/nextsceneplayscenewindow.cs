using UnityEngine;

/// <summary>
/// The window Shooter opens when the next stage is reached; Shooter stays paused until a button clears
/// Shooter.not_now_open_scene.
/// </summary>
public class nextsceneplayscenewindow : MonoBehaviour {

	public static int sceneno;

	public GUIStyle Background;
	public Rect bg_pos;
	public GUIStyle Play_btn;
	public Rect p_pos;
	public GUIStyle NotNow_btn;
	public Rect nn_pos;

	float native_width = 1280f;
	float native_height = 800f;

	void OnGUI () {
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0f,0f,0.0f), Quaternion.identity, new Vector3 (rx,ry,1.0f));

		GUI.Box (bg_pos , "Stage "+sceneno+" Is Open!", Background);
		if (GUI.Button (p_pos , "Play", Play_btn)) {
			Shooter.not_now_open_scene = false;
			// The round starts over, as setscores does on try again.
			score.total_can_falldown=0;
			score.scores=0;
			Shooter.total_throw_ball=0;
			Shooter.scoreMultiples=1;
			Shooter.is_move_levelfailed=false;
			Shooter.levelNo=1;
			Application.LoadLevel("s"+sceneno+"_level1");
		}
		else if (GUI.Button (nn_pos , "Not now", NotNow_btn)) {
			Shooter.not_now_open_scene = false;
			Destroy(gameObject);
		}
	}
}
