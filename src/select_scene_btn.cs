/*
 * Handles the stage-select button: a mouse release, or an ended touch on gui_texture, reads the
 * current stage index from PlayerPrefs and loads the game scene only if that stage is unlocked. On
 * Android the Escape key quits.
 */
using UnityEngine;

public class select_scene_btn : MonoBehaviour {

    public GUITexture gui_texture;
    public GUITexture select_scene_gui_texture;

    private int current_scene_index;
    /// <summary>
    /// Static, so the chosen index outlives this object after select_scene loads the new scene.
    /// </summary>
    public static int selected_scene_index;
    private int unlock_scene;
    public AudioClip beep;


public void Start () {

    current_scene_index = PlayerPrefs.GetInt("current_scene_index");

}

public void OnMouseUp () {

    select_scene();

}

public void select_scene () {

    // Re-read here rather than relying on Start, so an index changed after Start is used.
    current_scene_index = PlayerPrefs.GetInt("current_scene_index");
    selected_scene_index = current_scene_index;
    // Stages are unlocked under "unlockscene"+N, and the index is the stage number less 1.
    unlock_scene = PlayerPrefs.GetInt("unlockscene"+(selected_scene_index+1));

    Debug.Log("unlock_scene = "+unlock_scene);


    // Loads the level only when the selected stage is unlocked.
    if(unlock_scene == 1){
        Application.LoadLevel("level1");
    }

}


public void Update () {
    if(Input.touchCount > 0){
        foreach(Touch touch_n in Input.touches){

            if(touch_n.phase == TouchPhase.Ended && (gui_texture.HitTest(touch_n.position))){

                select_scene();
            }

        }
    }

    if(Application.platform == RuntimePlatform.Android){
        if (Input.GetKey(KeyCode.Escape)) { 
            Application.Quit();
        }
    }

}
}
