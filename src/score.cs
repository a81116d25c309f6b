/*
 * Renders the current score, the stage's best score and two status images by swapping textures on
 * scene renderers rather than drawing text. Start runs once and sets everything: the thrown-stone
 * image from Shooter.total_throw_ball, the score digits from the static scores, the best score
 * from PlayerPrefs, and the multiplier image from Shooter.scoreMultiples. The score and best-score
 * paths each branch on sceneNo to one of four per-stage methods. Those methods split a value of up
 * to four digits into single digits and use each digit as an index into Numbers_texture. All digit
 * methods share the scratch fields ans, a, b, c and d, so those fields hold meaningful values only
 * right after the call that set them.
 */
using UnityEngine;

public class score : MonoBehaviour {

    /// <summary>
    /// Static, so there is one score shared by every score instance, and other scripts can set it
    /// before Start reads it. The display handles values from 0 to 9999.
    /// </summary>
    public static int scores = 0;
    /// <summary>
    /// Chooses which per-stage method showscore and best_scoreshow call, from 1 to 4; any other
    /// value shows nothing. It is also the PlayerPrefs key suffix, so stage 2 reads "BestScore2".
    /// </summary>
    public int sceneNo = 1;

    public static int total_can_falldown = 0;

    public Texture2D[] Cross_good_texture;
    /// <summary>
    /// Single renderer whose texture throw_stone replaces.
    /// </summary>
    public Renderer Cross_good_render;
    /// <summary>
    /// Digit images indexed by digit value, so this needs at least ten entries with the image for 0
    /// at index 0.
    /// </summary>
    public Texture2D[] Numbers_texture;
    /// <summary>
    /// Digit slots from left to right: slot 0 holds the most significant digit and unused trailing
    /// slots are hidden. At least four are needed.
    /// </summary>
    public Renderer[] Numbers_renderer;
    /// <summary>
    /// Same four-slot layout as Numbers_renderer, used for the stored best score and drawn with the
    /// same Numbers_texture images.
    /// </summary>
    public Renderer[] bestscore_renderer;

    public Texture2D[] ScoreMultiplier_texture;
    public Renderer ScoreMultiplier_renderer;

    /// <summary>
    /// Overwritten from PlayerPrefs at the start of every best_scoreshow variant before it is used.
    /// </summary>
    private int best_score = 0;

    /// <summary>
    /// Scratch values for digit splitting, reused by every method. Which of a, b, c and d holds
    /// which digit changes by branch: in the two- and three-digit cases a is the leading digit,
    /// while in the four-digit case d is the leading digit and a is the ones digit.
    /// </summary>
    private int ans;
    private int a;
    private int b;
    private int c;
    private int d;


public void Start () {

    throw_stone();
    showscore();
    best_scoreshow();

    // The index is Shooter.scoreMultiples minus one, so a multiplier of 1 picks element 0 and the
    // array needs one entry per multiplier value.
    ScoreMultiplier_renderer.material.mainTexture = ScoreMultiplier_texture[Shooter.scoreMultiples-1];
}


/// <summary>
/// Uses Shooter.total_throw_ball directly as the index, so the array needs an entry for 0 and for
/// every throw count that can occur.
/// </summary>
public void throw_stone() {
    Cross_good_render.material.mainTexture = Cross_good_texture[Shooter.total_throw_ball];
}

/// <summary>
/// Values of sceneNo outside 1 to 4 match no branch and leave the score renderers as the scene set
/// them.
/// </summary>
public void showscore () {
	if(sceneNo == 1){
		showscore_level1();
	}else if(sceneNo == 2){
		showscore_level2();
	}else if(sceneNo == 3){
		showscore_level3();
	}else if(sceneNo == 4){
		showscore_level4();
	}
}

/// <summary>
/// Dispatches the same way as showscore. Of the four targets only best_scoreshow_level1 stores a
/// new record; the others only read PlayerPrefs.
/// </summary>
public void best_scoreshow () {
	if(sceneNo == 1){
		best_scoreshow_level1();
	}else if(sceneNo == 2){
		best_scoreshow_level2();
	}else if(sceneNo == 3){
		best_scoreshow_level3();
	}else if(sceneNo == 4){
		best_scoreshow_level4();
	}
}


/// <summary>
/// Expects scores from 0 to 9999. Above 9999 no branch runs and the previous digits stay on screen,
/// and the first branch uses scores itself as an index, so it must not be negative.
/// </summary>
public void showscore_level1 () {
    // Single digit: only slot 0 is written, and slots 1 to 3 are hidden.
    if(scores <=9 ){
        Numbers_renderer[0].material.mainTexture = Numbers_texture[scores];
        Numbers_renderer[1].GetComponent<Renderer>().enabled = false;
        Numbers_renderer[2].GetComponent<Renderer>().enabled = false;
        Numbers_renderer[3].GetComponent<Renderer>().enabled = false;

    }else if(scores >= 10 && scores <= 99 ){
            // Two digits, e.g. 47: ans = 4 and b = 47 - 40 = 7, so slot 0 shows 4 and slot 1 shows
            // 7.
            ans = scores/10;
            b = scores-(ans * 10);
            a = ans;

            Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
            Numbers_renderer[1].material.mainTexture = Numbers_texture[b];

            Numbers_renderer[1].GetComponent<Renderer>().enabled = true;
            Numbers_renderer[2].GetComponent<Renderer>().enabled = false;
            Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
    }else if(scores >= 100 && scores <= 999) {
            // Three digits, e.g. 305: a = 3, ans drops to 5, b = 0, ans stays 5 and c = 5, giving
            // 3, 0, 5 in slots 0 to 2.
            ans = scores;
            a = ans/100;
            ans -= a * 100;
            b = ans/10;
            ans -= b * 10;
            c = ans;

            // Logs the three split digits to the Unity console each time a three-digit score is
            // shown; the other stages' score methods do not log.
            Debug.Log("a ="+ a +" b =" +b+ " c ="+c);

            Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
            Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
            Numbers_renderer[2].material.mainTexture = Numbers_texture[c];

            Numbers_renderer[2].GetComponent<Renderer>().enabled = true;
            Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
    }else if(scores >= 1000 && scores <= 9999) {
            // Four digits, e.g. 2718: d = 2, ans = 718, c = 7, ans = 18, b = 1, ans = 8 and a = 8,
            // so slots 0 to 3 show 2, 7, 1, 8.
            ans = scores;
            d = ans/1000;
            ans -= d * 1000;
            c = ans/100;
            ans -= c * 100;
            b = ans/10;
            ans -= b * 10;
            a = ans;

            // As in the shorter branches, slot 0 gets the highest digit and slot 3 the ones digit.
            Numbers_renderer[0].material.mainTexture = Numbers_texture[d];
            Numbers_renderer[1].material.mainTexture = Numbers_texture[c];
            Numbers_renderer[2].material.mainTexture = Numbers_texture[b];
            Numbers_renderer[3].material.mainTexture = Numbers_texture[a];

            Numbers_renderer[3].GetComponent<Renderer>().enabled = true;
    }
}

/// <summary>
/// Same digit split and slot rules as showscore_level1, without the console log; runs when sceneNo
/// is 2.
/// </summary>
public void showscore_level2 () {
    if(scores <=9 ){
        Numbers_renderer[0].material.mainTexture = Numbers_texture[scores];
        Numbers_renderer[1].GetComponent<Renderer>().enabled = false;
        Numbers_renderer[2].GetComponent<Renderer>().enabled = false;
        Numbers_renderer[3].GetComponent<Renderer>().enabled = false;

    }else if(scores >= 10 && scores <= 99 ){
            ans = scores/10;
            b = scores-(ans * 10);
            a = ans;

            Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
            Numbers_renderer[1].material.mainTexture = Numbers_texture[b];

            Numbers_renderer[1].GetComponent<Renderer>().enabled = true;
            Numbers_renderer[2].GetComponent<Renderer>().enabled = false;
            Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
    }else if(scores >= 100 && scores <= 999) {
            ans = scores;
            a = ans/100;
            ans -= a * 100;
            b = ans/10;
            ans -= b * 10;
            c = ans;

            Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
            Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
            Numbers_renderer[2].material.mainTexture = Numbers_texture[c];

            Numbers_renderer[2].GetComponent<Renderer>().enabled = true;
            Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
    }else if(scores >= 1000 && scores <= 9999) {
            ans = scores;
            d = ans/1000;
            ans -= d * 1000;
            c = ans/100;
            ans -= c * 100;
            b = ans/10;
            ans -= b * 10;
            a = ans;

            Numbers_renderer[0].material.mainTexture = Numbers_texture[d];
            Numbers_renderer[1].material.mainTexture = Numbers_texture[c];
            Numbers_renderer[2].material.mainTexture = Numbers_texture[b];
            Numbers_renderer[3].material.mainTexture = Numbers_texture[a];

            Numbers_renderer[3].GetComponent<Renderer>().enabled = true;
    }
}


/// <summary>
/// Same as showscore_level2, for sceneNo 3.
/// </summary>
public void showscore_level3 () {
    if(scores <=9 ){
        Numbers_renderer[0].material.mainTexture = Numbers_texture[scores];
        Numbers_renderer[1].GetComponent<Renderer>().enabled = false;
        Numbers_renderer[2].GetComponent<Renderer>().enabled = false;
        Numbers_renderer[3].GetComponent<Renderer>().enabled = false;

    }else if(scores >= 10 && scores <= 99 ){
            ans = scores/10;
            b = scores-(ans * 10);
            a = ans;

            Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
            Numbers_renderer[1].material.mainTexture = Numbers_texture[b];

            Numbers_renderer[1].GetComponent<Renderer>().enabled = true;
            Numbers_renderer[2].GetComponent<Renderer>().enabled = false;
            Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
    }else if(scores >= 100 && scores <= 999) {
            ans = scores;
            a = ans/100;
            ans -= a * 100;
            b = ans/10;
            ans -= b * 10;
            c = ans;

            Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
            Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
            Numbers_renderer[2].material.mainTexture = Numbers_texture[c];

            Numbers_renderer[2].GetComponent<Renderer>().enabled = true;
            Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
    }else if(scores >= 1000 && scores <= 9999) {
            ans = scores;
            d = ans/1000;
            ans -= d * 1000;
            c = ans/100;
            ans -= c * 100;
            b = ans/10;
            ans -= b * 10;
            a = ans;

            Numbers_renderer[0].material.mainTexture = Numbers_texture[d];
            Numbers_renderer[1].material.mainTexture = Numbers_texture[c];
            Numbers_renderer[2].material.mainTexture = Numbers_texture[b];
            Numbers_renderer[3].material.mainTexture = Numbers_texture[a];

            Numbers_renderer[3].GetComponent<Renderer>().enabled = true;
    }
}


/// <summary>
/// Same as showscore_level2, for sceneNo 4.
/// </summary>
public void showscore_level4 () {
    if(scores <=9 ){
        Numbers_renderer[0].material.mainTexture = Numbers_texture[scores];
        Numbers_renderer[1].GetComponent<Renderer>().enabled = false;
        Numbers_renderer[2].GetComponent<Renderer>().enabled = false;
        Numbers_renderer[3].GetComponent<Renderer>().enabled = false;

    }else if(scores >= 10 && scores <= 99 ){
            ans = scores/10;
            b = scores-(ans * 10);
            a = ans;

            Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
            Numbers_renderer[1].material.mainTexture = Numbers_texture[b];

            Numbers_renderer[1].GetComponent<Renderer>().enabled = true;
            Numbers_renderer[2].GetComponent<Renderer>().enabled = false;
            Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
    }else if(scores >= 100 && scores <= 999) {
            ans = scores;
            a = ans/100;
            ans -= a * 100;
            b = ans/10;
            ans -= b * 10;
            c = ans;

            Numbers_renderer[0].material.mainTexture = Numbers_texture[a];
            Numbers_renderer[1].material.mainTexture = Numbers_texture[b];
            Numbers_renderer[2].material.mainTexture = Numbers_texture[c];

            Numbers_renderer[2].GetComponent<Renderer>().enabled = true;
            Numbers_renderer[3].GetComponent<Renderer>().enabled = false;
    }else if(scores >= 1000 && scores <= 9999) {
            ans = scores;
            d = ans/1000;
            ans -= d * 1000;
            c = ans/100;
            ans -= c * 100;
            b = ans/10;
            ans -= b * 10;
            a = ans;

            Numbers_renderer[0].material.mainTexture = Numbers_texture[d];
            Numbers_renderer[1].material.mainTexture = Numbers_texture[c];
            Numbers_renderer[2].material.mainTexture = Numbers_texture[b];
            Numbers_renderer[3].material.mainTexture = Numbers_texture[a];

            Numbers_renderer[3].GetComponent<Renderer>().enabled = true;
    }
}


/// <summary>
/// Loads the stored best for this stage and replaces it when the current score is higher. It then
/// draws the best into bestscore_renderer with the same digit split as showscore_level1.
/// </summary>
public void best_scoreshow_level1 () {
    // PlayerPrefs.GetInt returns 0 for a key never written, so a first run starts with a best of 0
    // and any positive score becomes the record.
    best_score = PlayerPrefs.GetInt("BestScore"+sceneNo);
    // Only a strictly higher score is stored; an equal score leaves the saved value untouched.
    if(best_score < scores){
        PlayerPrefs.SetInt("BestScore"+sceneNo,scores);
        // Reads back the value just written, so best_score equals the new record. For example, a
        // stored 40 and a score of 55 leave 55 both in PlayerPrefs and on screen.
        best_score = PlayerPrefs.GetInt("BestScore"+sceneNo);
    }

    // Logs the best score, not the current one, despite the message text.
    Debug.Log("total score =  " + best_score);
    // Same range rule as the score digits: 0 to 9999, with slot 0 taking the leading digit.
    if(best_score <=9 ){
        bestscore_renderer[0].material.mainTexture = Numbers_texture[best_score];
        bestscore_renderer[1].GetComponent<Renderer>().enabled = false;
        bestscore_renderer[2].GetComponent<Renderer>().enabled = false;
        bestscore_renderer[3].GetComponent<Renderer>().enabled = false;

    }else if(best_score >= 10 && best_score <= 99 ){
            ans = best_score/10;
            b = best_score-(ans * 10);
            a = ans;

            bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
            bestscore_renderer[1].material.mainTexture = Numbers_texture[b];

            bestscore_renderer[1].GetComponent<Renderer>().enabled = true;
            bestscore_renderer[2].GetComponent<Renderer>().enabled = false;
            bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
    }else if(best_score >= 100 && best_score <= 999) {
            ans = best_score;
            a = ans/100;
            ans -= a * 100;
            b = ans/10;
            ans -= b * 10;
            c = ans;

            Debug.Log("a ="+ a +" b =" +b+ " c ="+c);

            bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
            bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
            bestscore_renderer[2].material.mainTexture = Numbers_texture[c];

            bestscore_renderer[2].GetComponent<Renderer>().enabled = true;
            bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
    }else if(best_score >= 1000 && best_score <= 9999) {
            // Four digits: d is the thousands digit and a the ones digit, matching the slot order
            // used for the current score.
            ans = best_score;
            d = ans/1000;
            ans -= d * 1000;
            c = ans/100;
            ans -= c * 100;
            b = ans/10;
            ans -= b * 10;
            a = ans;

            bestscore_renderer[0].material.mainTexture = Numbers_texture[d];
            bestscore_renderer[1].material.mainTexture = Numbers_texture[c];
            bestscore_renderer[2].material.mainTexture = Numbers_texture[b];
            bestscore_renderer[3].material.mainTexture = Numbers_texture[a];

            bestscore_renderer[3].GetComponent<Renderer>().enabled = true;
    }
}


/// <summary>
/// Reads and draws the stored best for stage 2 without comparing it to scores, so nothing here
/// raises the record.
/// </summary>
public void best_scoreshow_level2 () {
    best_score = PlayerPrefs.GetInt("BestScore"+sceneNo);

    Debug.Log("total score =  " + best_score);
    if(best_score <=9 ){
        bestscore_renderer[0].material.mainTexture = Numbers_texture[best_score];
        bestscore_renderer[1].GetComponent<Renderer>().enabled = false;
        bestscore_renderer[2].GetComponent<Renderer>().enabled = false;
        bestscore_renderer[3].GetComponent<Renderer>().enabled = false;

    }else if(best_score >= 10 && best_score <= 99 ){
            ans = best_score/10;
            b = best_score-(ans * 10);
            a = ans;

            bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
            bestscore_renderer[1].material.mainTexture = Numbers_texture[b];

            bestscore_renderer[1].GetComponent<Renderer>().enabled = true;
            bestscore_renderer[2].GetComponent<Renderer>().enabled = false;
            bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
    }else if(best_score >= 100 && best_score <= 999) {
            ans = best_score;
            a = ans/100;
            ans -= a * 100;
            b = ans/10;
            ans -= b * 10;
            c = ans;

            bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
            bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
            bestscore_renderer[2].material.mainTexture = Numbers_texture[c];

            bestscore_renderer[2].GetComponent<Renderer>().enabled = true;
            bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
    }else if(best_score >= 1000 && best_score <= 9999) {
            ans = best_score;
            d = ans/1000;
            ans -= d * 1000;
            c = ans/100;
            ans -= c * 100;
            b = ans/10;
            ans -= b * 10;
            a = ans;

            bestscore_renderer[0].material.mainTexture = Numbers_texture[d];
            bestscore_renderer[1].material.mainTexture = Numbers_texture[c];
            bestscore_renderer[2].material.mainTexture = Numbers_texture[b];
            bestscore_renderer[3].material.mainTexture = Numbers_texture[a];

            bestscore_renderer[3].GetComponent<Renderer>().enabled = true;
    }
}


/// <summary>
/// Same read-and-draw as best_scoreshow_level2, for stage 3.
/// </summary>
public void best_scoreshow_level3 () {
    best_score = PlayerPrefs.GetInt("BestScore"+sceneNo);

    Debug.Log("total score =  " + best_score);
    if(best_score <=9 ){
        bestscore_renderer[0].material.mainTexture = Numbers_texture[best_score];
        bestscore_renderer[1].GetComponent<Renderer>().enabled = false;
        bestscore_renderer[2].GetComponent<Renderer>().enabled = false;
        bestscore_renderer[3].GetComponent<Renderer>().enabled = false;

    }else if(best_score >= 10 && best_score <= 99 ){
            ans = best_score/10;
            b = best_score-(ans * 10);
            a = ans;

            bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
            bestscore_renderer[1].material.mainTexture = Numbers_texture[b];

            bestscore_renderer[1].GetComponent<Renderer>().enabled = true;
            bestscore_renderer[2].GetComponent<Renderer>().enabled = false;
            bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
    }else if(best_score >= 100 && best_score <= 999) {
            ans = best_score;
            a = ans/100;
            ans -= a * 100;
            b = ans/10;
            ans -= b * 10;
            c = ans;

            bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
            bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
            bestscore_renderer[2].material.mainTexture = Numbers_texture[c];

            bestscore_renderer[2].GetComponent<Renderer>().enabled = true;
            bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
    }else if(best_score >= 1000 && best_score <= 9999) {
            ans = best_score;
            d = ans/1000;
            ans -= d * 1000;
            c = ans/100;
            ans -= c * 100;
            b = ans/10;
            ans -= b * 10;
            a = ans;

            bestscore_renderer[0].material.mainTexture = Numbers_texture[d];
            bestscore_renderer[1].material.mainTexture = Numbers_texture[c];
            bestscore_renderer[2].material.mainTexture = Numbers_texture[b];
            bestscore_renderer[3].material.mainTexture = Numbers_texture[a];

            bestscore_renderer[3].GetComponent<Renderer>().enabled = true;
    }
}


/// <summary>
/// Same read-and-draw as best_scoreshow_level2, for stage 4, without the console log.
/// </summary>
public void best_scoreshow_level4 () {
    best_score = PlayerPrefs.GetInt("BestScore"+sceneNo);
    if(best_score <=9 ){
        bestscore_renderer[0].material.mainTexture = Numbers_texture[best_score];
        bestscore_renderer[1].GetComponent<Renderer>().enabled = false;
        bestscore_renderer[2].GetComponent<Renderer>().enabled = false;
        bestscore_renderer[3].GetComponent<Renderer>().enabled = false;

    }else if(best_score >= 10 && best_score <= 99 ){
            ans = best_score/10;
            b = best_score-(ans * 10);
            a = ans;

            bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
            bestscore_renderer[1].material.mainTexture = Numbers_texture[b];

            bestscore_renderer[1].GetComponent<Renderer>().enabled = true;
            bestscore_renderer[2].GetComponent<Renderer>().enabled = false;
            bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
    }else if(best_score >= 100 && best_score <= 999) {
            ans = best_score;
            a = ans/100;
            ans -= a * 100;
            b = ans/10;
            ans -= b * 10;
            c = ans;

            bestscore_renderer[0].material.mainTexture = Numbers_texture[a];
            bestscore_renderer[1].material.mainTexture = Numbers_texture[b];
            bestscore_renderer[2].material.mainTexture = Numbers_texture[c];

            bestscore_renderer[2].GetComponent<Renderer>().enabled = true;
            bestscore_renderer[3].GetComponent<Renderer>().enabled = false;
    }else if(best_score >= 1000 && best_score <= 9999) {
            ans = best_score;
            d = ans/1000;
            ans -= d * 1000;
            c = ans/100;
            ans -= c * 100;
            b = ans/10;
            ans -= b * 10;
            a = ans;

            bestscore_renderer[0].material.mainTexture = Numbers_texture[d];
            bestscore_renderer[1].material.mainTexture = Numbers_texture[c];
            bestscore_renderer[2].material.mainTexture = Numbers_texture[b];
            bestscore_renderer[3].material.mainTexture = Numbers_texture[a];

            bestscore_renderer[3].GetComponent<Renderer>().enabled = true;
    }
}
}
