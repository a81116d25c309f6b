// The build's scenes: each only places objects and sets the scripts' public fields. Textures and clips are blank
// placeholders named after what they show or sound like.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Register adds each scene builder to Engine.scenes, so the order of the Add calls is the build
/// index: mainmenu 1 is 0, select scene 1, s1_level1 to s4_level1 are 2 to 5, level1 is 6 and menu
/// is 7. Register must run before any scene is loaded by name or index.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Engine.scenes.Add(("mainmenu 1", MainMenu));
		Engine.scenes.Add(("select scene", SelectScene));
		for (int stage = 1; stage <= 4; stage++)
		{
			string name = "s" + stage + "_level1";
			// A for loop has one variable, stage, that every lambda would capture, so all four
			// builders would see 5 after the loop ends. Copying it into n gives each builder its
			// own stage. name is declared inside the loop, so each builder already has its own
			// copy.
			int n = stage;
			// Each sN_level1 passes its own name as next, so Shooter's levelToLoad points back at
			// the same scene. The extra level1 scene sends the player to select scene instead.
			Engine.scenes.Add((name, () => Level(n, name, name)));
		}
		Engine.scenes.Add(("level1", () => Level(1, "level1", "select scene")));
		Engine.scenes.Add(("menu", Menu));
	}

	/// <summary>
	/// The parent is set before the position, so x, y and z are local to the parent when one is
	/// given and world coordinates otherwise.
	/// </summary>
	static GameObject Obj(string name, float x, float y, float z, GameObject parent = null, string tag = "Untagged")
	{
		GameObject o = new GameObject(name) { tag = tag };
		if (parent != null) o.transform.parent = parent.transform;
		o.transform.localPosition = new Vector3(x, y, z);
		return o;
	}

	static Texture2D Tex(string name) { return new Texture2D(1, 1) { name = name }; }
	/// <summary>
	/// The range is inclusive and holds to - from + 1 textures. For example, Texs("stage", 1, 4)
	/// gives stage1 to stage4, and Texs("", 0, 9) gives ten textures named "0" to "9".
	/// </summary>
	static Texture2D[] Texs(string prefix, int from, int to) { return Enumerable.Range(from, to - from + 1).Select(i => Tex(prefix + i)).ToArray(); }
	static AudioClip Clip(string name) { return new AudioClip { name = name }; }
	static GUIStyle Style(string name) { return new GUIStyle { name = name }; }

	/// <summary>
	/// Returns the renderer so that callers can store it in a script's field. The texture is a
	/// fresh 1x1 placeholder that is told apart only by its name.
	/// </summary>
	static Renderer Shown(GameObject o, string texture)
	{
		Renderer r = o.AddComponent<Renderer>();
		r.material.mainTexture = Tex(texture);
		return r;
	}

	static void Solid(GameObject o, float x, float y, float z)
	{
		o.AddComponent<BoxCollider>().size = new Vector3(x, y, z);
	}

	// step 3 lays renderer 0 at the left (the score board's order), -3 at the right (setscores fills ones place first).
	static Renderer[] Digits(string name, GameObject parent, int step = 3)
	{
		// Makes four renderers named name0 to name3 under parent, each starting on texture "0", at
		// local x = step * i. With step 3 that is 0, 3, 6, 9; with -3 it is 0, -3, -6, -9.
		return Enumerable.Range(0, 4).Select(i => Shown(Obj(name + i, step * i, 0, 0, parent), "0")).ToArray();
	}

	static Button Btn(string name, GameObject parent, Action onClick)
	{
		Button b = Obj(name, 0, 0, 0, parent).AddComponent<Button>();
		b.onClick.AddListener(onClick);
		return b;
	}

	/// <summary>
	/// The object is named "Main Camera", which is what GameObject.Find looks for in MainMenu, and
	/// it is tagged MainCamera.
	/// </summary>
	static void Camera(float x, float y, float z)
	{
		Obj("Main Camera", x, y, z, null, "MainCamera").AddComponent<UnityEngine.Camera>();
	}

	// The object that the main menu keeps across loads.
	public static void Integration()
	{
		Obj("Integration_Manager", 0, 0, 0).AddComponent<Integration_Manager>();
	}

	static void MainMenu()
	{
		Camera(0, 10, -40);
		GameObject center = Obj("center", 0, 0, 0);
		// The camera made just above is found by its name, and its RotateCamera gets the empty
		// "center" object at the origin as RotationCenter.
		GameObject.Find("Main Camera").AddComponent<RotateCamera>().RotationCenter = center.transform;
		GameObject canvas = Obj("Main_MenuUI", 0, 0, 0);
		canvas.AddComponent<AudioSource>().clip = Clip("menu_music");
		Main_MenuUI ui = canvas.AddComponent<Main_MenuUI>();
		ui.MainMenu_Panel = Obj("MainMenu_Panel", 0, 0, 0, canvas);
		ui.Main_Btns = new[] {
			Btn("Play", ui.MainMenu_Panel, ui.Play_Btn), Btn("Settings", ui.MainMenu_Panel, ui.Settings),
			Btn("More_Games", ui.MainMenu_Panel, ui.More_Games_Btn), Btn("Rate_Us", ui.MainMenu_Panel, ui.Rate_Us_Btn),
			Btn("Exit", ui.MainMenu_Panel, ui.Exit) }.Select(b => b.gameObject).ToArray();
		// All five main buttons start inactive.
		foreach (GameObject b in ui.Main_Btns) b.SetActive(false);
		ui.Settings_Panel = Obj("Settings_Panel", 0, 0, 0, canvas);
		// The On and Off button of each pair call the same handler, Set_Sound or Set_Music.
		ui.Sound_Btns = new[] { Btn("Sound_On", ui.Settings_Panel, ui.Set_Sound).gameObject, Btn("Sound_Off", ui.Settings_Panel, ui.Set_Sound).gameObject };
		ui.Music_Btns = new[] { Btn("Music_On", ui.Settings_Panel, ui.Set_Music).gameObject, Btn("Music_Off", ui.Settings_Panel, ui.Set_Music).gameObject };
		// These SKU strings are the ones Integration_Manager.Purchase_Answered compares:
		// remove_ads sets Ads_Removed, and unlock_all unlocks scenes 2 to 4.
		ui.RA_Btn = Btn("Remove_Ads", ui.Settings_Panel, () => ui.Purchase("remove_ads"));
		ui.UL_Btn = Btn("Unlock_All", ui.Settings_Panel, () => ui.Purchase("unlock_all"));
		Btn("Back", ui.Settings_Panel, ui.Back_To_Main);
		ui.Settings_Panel.SetActive(false);
		ui.Exit_Panel = Obj("Exit_Panel", 0, 0, 0, canvas);
		Btn("Yes", ui.Exit_Panel, ui.Exit_Yes);
		Btn("No", ui.Exit_Panel, ui.Back_To_Main);
		ui.Exit_Panel.SetActive(false);
		ui.Msg_Box = Obj("Msg_Box", 0, 0, 0, canvas);
		ui.Title = Obj("Title", 0, 0, 0, ui.Msg_Box).AddComponent<Text>();
		ui.Msg = Obj("Msg", 0, 0, 0, ui.Msg_Box).AddComponent<Text>();
		Btn("Close", ui.Msg_Box, ui.Msg_Close);
		ui.Msg_Box.SetActive(false);

		// A new Integration_Manager is made each time the main menu builds. When one already
		// exists, because it was kept across loads, the new copy destroys itself in Awake.
		Integration();
		Obj("calling_Ads", 0, 0, 0).AddComponent<calling_Ads>();
		Obj("ScenePicker", 0, 0, 0).AddComponent<ScenePicker>();
		// The moving props.
		GameObject ball = Obj("Throw_MainMenu_Ball", 0, 5, 0);
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<Throw_MainMenu_Ball>();
		rotationHelper spin = Obj("rotationHelper", -6, 2, 0).AddComponent<rotationHelper>();
		spin.rotateY = true;
		spin.speedY = 90;
		// The floor is 2 high and centred at y -1, so its top is at y 0, under the ball and the
		// pushed box.
		Solid(Obj("floor", 0, -1, 0), 100, 2, 100);
		GameObject pushed = Obj("AddForce", 6, 0.5f, 0);
		Solid(pushed, 1, 1, 1);
		pushed.AddComponent<Rigidbody>();
		pushed.AddComponent<AddForce>().strength = 300;
		Obj("mouseFollowScript", 0, 0, 0).AddComponent<mouseFollowScript>();
	}

	static void SelectScene()
	{
		Camera(0, -20, -90);
		GameObject root = Obj("selectscene", 0, 0, 0);
		root.AddComponent<AudioSource>().clip = Clip("select_music");
		selectscene select = root.AddComponent<selectscene>();
		// The board and the two arrows each carry their own tag, and each has a collider and a
		// renderer.
		GameObject board = Obj("scene_board", 0, -20, -40, root, "selectscene");
		Solid(board, 20, 14, 1);
		board.AddComponent<Animation>();
		select.scene_renderer = Shown(board, "stage1");
		GameObject left = Obj("left_arrow", -50, -20, -44, root, "left");
		Solid(left, 6, 6, 1);
		select.left_renderer = Shown(left, "left_arrow");
		GameObject right = Obj("right_arrow", 15, -20, -44, root, "right");
		Solid(right, 6, 6, 1);
		select.right_renderer = Shown(right, "right_arrow");
		GameObject lockObj = Obj("lock", 0, -20, -42, root);
		lockObj.AddComponent<Animation>();
		select.lock_renderer = Shown(lockObj, "lock");
		select.lock_gameobject = lockObj.transform;
		select.left_arrow_Texture = new[] { Tex("left_arrow"), Tex("left_arrow_pressed") };
		select.right_arrow_Texture = new[] { Tex("right_arrow"), Tex("right_arrow_pressed") };
		// There are four normal and four lit textures, stage1 to stage4 and stage_lit1 to
		// stage_lit4, with index i holding stage i + 1. The scene renderer starts on stage1.
		select.Scene_normal_Texture = Texs("stage", 1, 4);
		select.Scene_rollover_Texture = Texs("stage_lit", 1, 4);
		select.ButtonSound = Clip("button");
		// There is one score threshold per stage, in the same order as the textures above.
		select.Score_get_for_next_scene = new[] { 2000, 4000, 5000, 6000 };
		select.textHints = Obj("hint", 0, 0, 0).AddComponent<GUIText>();
		GameObject back = Obj("back", 0, 0, 0);
		// The pixel rect counts from the bottom left, as GUITexture.HitTest and the mouse do:
		// 120x60 at (20, 20).
		select.back = back.AddComponent<GUITexture>();
		select.back.pixelInset = new Rect(20, 20, 120, 60);
		GameObject play = Obj("select_scene_btn", 0, 0, 0);
		select_scene_btn button = play.AddComponent<select_scene_btn>();
		// The same GUITexture fills both fields. Its rect spans x 1100 to 1260, near the right
		// edge of a 1280 wide screen.
		button.gui_texture = button.select_scene_gui_texture = play.AddComponent<GUITexture>();
		button.gui_texture.pixelInset = new Rect(1100, 20, 160, 60);
		button.beep = Clip("beep");
	}

	// A level of a stage: the camera looks down the table at a row of three cans before the front wall.
	static void Level(int stage, string name, string next)
	{
		Camera(0, 5, -30);
		// The table is 20 high and centred at y -10, so its top is at y 0. Cans 5 high centred at
		// y 2.5 stand on it. It spans z 30 to 50, and the cans are at z 40.
		Solid(Obj("table", 0, -10, 40, null, "table"), 60, 20, 20);
		// The ground's top is at y -40, well below the table, so a can that falls off lands there.
		Solid(Obj("ground", 0, -45, 40, null, "ground"), 400, 10, 400);
		// The wall is 4 thick at z 72, so its near face is at z 70, behind the table.
		Solid(Obj("front wall", 0, -10, 72, null, "frontwall"), 200, 60, 4);
		for (int i = 0; i < 3; i++)
		{
			// The three cans stand at x -10, 0 and 10.
			GameObject can = Obj("can" + (i + 1), -10 + 10 * i, 2.5f, 40);
			Shown(can, "can");
			Solid(can, 3, 5, 3);
			can.AddComponent<Rigidbody>();
			can.AddComponent<AudioSource>();
			TriggerZone zone = can.AddComponent<TriggerZone>();
			zone.SoundCollisionWithGround = Clip("can_on_ground");
			zone.SoundCollisionWithWall = Clip("can_on_wall");
			zone.SoundCollisionWithball = Clip("can_hit");
		}

		// The ball is a prefab, outside the scene and only copied by Instantiate. Shooter gets its
		// Rigidbody as projectile further down.
		GameObject ball = Engine.Prefab("ball");
		ball.tag = "launcher";
		Shown(ball, "ball");
		Solid(ball, 2, 2, 2);
		ball.AddComponent<AudioSource>();
		soundrelatedwithball sounds = ball.AddComponent<soundrelatedwithball>();
		sounds.SoundTable = Clip("ball_on_table");
		sounds.SoundWall = Clip("ball_on_wall");
		// The ball's place and the waiting ball start at the same point. setballmovements on the
		// waiting ball gets the place as posCam1.
		GameObject place = Obj("ball_place", 6, -2, -15);
		GameObject waiting = Obj("new_ball", 6, -2, -15);
		waiting.AddComponent<setballmovements>().posCam1 = place.transform;

		GameObject shooter1 = Obj("shooter1", 0, 5, -20);
		shooter1.AddComponent<AudioSource>();
		shooter1.AddComponent<throw_ball_calculation>();
		Shooter shooter = shooter1.AddComponent<Shooter>();
		shooter.sceneNo = stage;
		shooter.levelToLoad = next;
		// total_box is 3, matching the three cans made above.
		shooter.total_box = 3;
		shooter.projectile = ball.AddComponent<Rigidbody>();
		shooter.simple_ball_texture = Tex("ball");
		shooter.final_ball_texture = Tex("final_ball");
		shooter.ballModel = Shown(waiting, "ball");
		shooter.swapslow = Clip("swap_slow");
		shooter.swapmediumslow = Clip("swap_medium_slow");
		shooter.swapmediumfast = Clip("swap_medium_fast");
		shooter.swapfast = Clip("swap_fast");
		shooter.Level_completed = Clip("level_completed");
		shooter.Level_failed = Clip("level_failed");
		// Five tally textures, tally1 to tally5. The level number object starts showing tally1.
		shooter.LevelnoTexture = Texs("tally", 1, 5);
		shooter.levelnoObject = Engine.Prefab("level_no");
		Shown(shooter.levelnoObject, "tally1");
		shooter.handHelpObject = Engine.Prefab("hand");
		Shown(shooter.handHelpObject, "hand");
		shooter.nextscene_window_open = Engine.Prefab("nextscene_window");
		nextsceneplayscenewindow window = shooter.nextscene_window_open.AddComponent<nextsceneplayscenewindow>();
		window.bg_pos = new Rect(340, 200, 600, 400);
		window.p_pos = new Rect(420, 450, 180, 90);
		window.nn_pos = new Rect(680, 450, 180, 90);
		// These rects use the same 1280x800 layout and positions as the exit dialog in Menu.
		onbackpress back = Obj("onbackpress", 0, 0, 0).AddComponent<onbackpress>();
		back.bg_pos = new Rect(340, 200, 600, 400);
		back.y_pos = new Rect(420, 450, 180, 90);
		back.n_pos = new Rect(680, 450, 180, 90);

		// Ten digit textures whose index equals the digit. The score board and setscores share
		// them.
		Texture2D[] digits = Texs("", 0, 9);
		GameObject board = Obj("score_board", 40, 40, 60);
		score scores = board.AddComponent<score>();
		scores.sceneNo = stage;
		scores.Numbers_texture = digits;
		scores.Numbers_renderer = Digits("score_digit", board);
		scores.bestscore_renderer = Digits("best_digit", board);
		// thrown0 to thrown5 make six textures at indices 0 to 5. The multipliers are x1 to x9 at
		// indices 0 to 8.
		scores.Cross_good_texture = Texs("thrown", 0, 5);
		scores.Cross_good_render = Shown(Obj("balls_thrown", 0, -5, 0, board), "thrown0");
		scores.ScoreMultiplier_texture = Texs("x", 1, 9);
		scores.ScoreMultiplier_renderer = Shown(Obj("multiplier", 0, -10, 0, board), "x1");

		GameObject failed = Obj("levelfailed", -30, 25, 20);
		failed.AddComponent<Animation>();
		setscores result = failed.AddComponent<setscores>();
		result.sceneNo = stage;
		result.scene_name = name;
		result.best_score_texture = digits;
		// Both result rows use step -3.
		result.best_score_renderer = Digits("failed_best", failed, -3);
		result.totalscore_renderer = Digits("failed_round", failed, -3);
		// The retry button has a normal and a lit texture. Its object is tagged tryagain and has
		// an 8x4 collider.
		result.tryagain_selector = new[] { Tex("retry"), Tex("retry_lit") };
		GameObject retry = Obj("tryagain", 0, 0, 0, failed, "tryagain");
		Solid(retry, 8, 4, 1);
		result.tryAgain_texture = Shown(retry, "retry");

		// Fader.Animate plays "Fade" on this object's Animation, so the component must be added
		// here. At z -29 the fader sits just in front of the camera at z -30.
		Obj("Fader", 0, 0, -29).AddComponent<Fader>().gameObject.AddComponent<Animation>();
		Shown(Obj("newrecord", 0, 30, 40), "new_record");
	}

	// The OnGUI menu, laid out at 1280x800.
	static void Menu()
	{
		Camera(0, 0, -10);
		GameObject menu = Obj("menu", 0, 0, 0);
		menu.AddComponent<AudioSource>();
		Main_MenuCameraControl control = menu.AddComponent<Main_MenuCameraControl>();
		control.buttonsound = Clip("button");
		control.Play_btn = Style("Play");
		control.pb_pos = new Rect(540, 250, 200, 100);
		control.Sound_btn = Style("Sound on");
		control.sb_pos = new Rect(540, 370, 200, 100);
		control.SoundOff_btn = Style("Sound off");
		// This rect has zero size, so the stub GUI draws nothing for it.
		control.sbo_pos = new Rect(540, 370, 0, 0);
		control.RateUs_btn = Style("Rate us");
		control.rsb_pos = new Rect(300, 520, 200, 100);
		control.MoreGames_btn = Style("More games");
		control.mgb_pos = new Rect(780, 520, 200, 100);
		GameObject dialog = Obj("exit", 0, 0, 0);
		exit box = dialog.AddComponent<exit>();
		box.main = menu;
		box.bg_pos = new Rect(340, 200, 600, 400);
		box.y_pos = new Rect(420, 450, 180, 90);
		box.n_pos = new Rect(680, 450, 180, 90);
		// The exit dialog is built with a reference to the menu object, then made inactive.
		// Main_MenuCameraControl keeps it in its exit field.
		dialog.SetActive(false);
		control.exit = dialog;
		Obj("StartAppBackPlugin", 0, 0, 0).AddComponent<StartAppBackPlugin>();
		// The stone is a prefab whose Rigidbody becomes stonethrow's projectile.
		GameObject stone = Engine.Prefab("stone");
		Solid(stone, 1, 1, 1);
		Obj("stonethrow", 0, 2, -5).AddComponent<stonethrow>().projectile = stone.AddComponent<Rigidbody>();
	}
}
