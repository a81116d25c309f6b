/*
 * Drives the menu scenes with the Play helpers. Start(null) opens the game's first scene,
 * "mainmenu 1", whose buttons are mostly pressed by name; Start("menu") opens a menu drawn with
 * OnGUI and clicked by screen point. The tests read stored settings through PlayerPrefs, printed
 * sound, music, ad, store and URL lines through Said and Count, and drawn labels through
 * GUI.drawn.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class MenuTests
{
	/// <summary>
	/// GameObject.Find returns only active objects, so a hidden button makes this throw; callers
	/// first open the Settings panel that holds these buttons.
	/// </summary>
	static bool Interactable(string name) { return GameObject.Find(name).GetComponent<Button>().interactable; }

	[Fact]
	public void TheGameStartsAtTheMainMenuAndShowsItsFirstButtonAfter035Seconds()
	{
		Start(null);
		Assert.Equal("mainmenu 1", Engine.loadedLevel);
		// The Play button must appear between 0.3 and 0.4 s, which is why later tests wait 2 s
		// before pressing anything.
		Do("wait 0.3");
		Assert.False(Shown("Play"));
		Do("wait 0.1");
		Assert.True(Shown("Play"));
		Assert.False(Shown("Settings"));
	}

	[Fact]
	public void SettingsTogglesAreStoredAndMusicFollows()
	{
		Start(null);
		Do("wait 2", "press Settings");
		Assert.True(Shown("Settings_Panel"));
		Assert.False(Shown("MainMenu_Panel"));
		// Turning a toggle off stores 0 and swaps in its opposite button; turning music back on
		// stores 1 and must leave "music plays" as the last music line.
		Do("press Sound_On");
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.True(Shown("Sound_Off"));
		Assert.False(Shown("Sound_On"));
		Do("press Music_On");
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
		Assert.True(Said("music stops: menu_music"));
		Do("press Music_Off");
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.Equal("music plays: menu_music", Engine.lines.Last(l => l.StartsWith("music")));
	}

	[Fact]
	public void ExitShowsAChartboostFirstAdBackAUnityFirstOneAndYesQuits()
	{
		Start(null);
		Do("wait 2", "press Exit");
		Assert.True(Shown("Exit_Panel"));
		Assert.True(Said("ad shown: Chartboost interstitial"));
		Do("press No");
		Assert.True(Shown("MainMenu_Panel"));
		// Two Unity Ads lines: the ad shown when the menu starts, as the ads test asserts, plus
		// one more after No.
		Assert.Equal(2, Count("ad shown: Unity Ads"));
		Do("press Exit", "press Yes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void PlayLoadsTheSelectSceneKeepingTheIntegrationManagerAndThePagesOpen()
	{
		Start(null);
		Do("wait 2", "press More_Games", "press Rate_Us");
		Assert.True(Said("open URL: https://play.google.com/store/apps/developer?id=Example%20Studio"));
		Assert.True(Said("open URL: https://play.google.com/store/apps/details?id=com.example.canknockdown"));
		Integration_Manager manager = Integration_Manager.Instance;
		Do("press Play");
		Assert.Equal("select scene", Engine.loadedLevel);
		// The manager found by name in the select scene is the same object, so it outlived the
		// load; back in the menu, Single and Same require that exactly one remains and that it is
		// still the first instance.
		Assert.Same(manager.gameObject, GameObject.Find("Integration_Manager"));
		Do("click 60 50");
		Assert.Equal("mainmenu 1", Engine.loadedLevel);
		Do("wait 0.1");
		Assert.Single(Engine.objects, o => o.name == "Integration_Manager");
		Assert.Same(manager, Integration_Manager.Instance);
	}

	[Fact]
	public void AnUnpaidPurchaseFailsAndAPaidOneIsStoredAndDisablesItsButton()
	{
		Start(null);
		Do("wait 2", "press Settings", "press Remove_Ads");
		Assert.Equal("INAPP PURCHASE FAILED..", GameObject.Find("Msg").GetComponent<Text>().text);
		Assert.Equal(0, PlayerPrefs.GetInt("Ads_Removed"));
		Assert.True(Interactable("Remove_Ads"));

		// The store answers unpaid unless paysForTests is set, so the first purchase fails and
		// leaves the button usable.
		InAppStore.paysForTests = true;
		Do("press Close", "press Remove_Ads");
		Assert.Equal("CONGRATULATIONS!", GameObject.Find("Title").GetComponent<Text>().text);
		Assert.Equal(1, PlayerPrefs.GetInt("Ads_Removed"));
		Assert.False(Interactable("Remove_Ads"));
		Assert.True(Said("banner hidden"));
		Do("press Close", "press Unlock_All");
		Assert.Equal(new[] { 1, 1, 1 }, new[] { 2, 3, 4 }.Select(n => PlayerPrefs.GetInt("unlockscene" + n)));
		Assert.False(Interactable("Unlock_All"));

		// Only unlockscene4 is preset, yet Unlock_All is disabled, so that key alone must mark the
		// purchase as made.
		Start(null, ("Ads_Removed", 1), ("unlockscene4", 1));
		Do("wait 2", "press Settings");
		Assert.False(Interactable("Remove_Ads"));
		Assert.False(Interactable("Unlock_All"));
	}

	[Fact]
	public void AdsShowAtStartAndInTheFailedWindowButNotOnceRemoved()
	{
		Start(null);
		Assert.True(Said("ad shown: Unity Ads"));
		Start("s1_level1");
		Do("click " + Wall, "click " + Wall, "click " + Wall, "click " + Wall, "click " + Wall, "wait 6");
		Assert.True(Said("banner shown"));
		Do("click " + Retry);
		Assert.True(Said("ad shown: Unity Ads"));
		Assert.True(Said("banner hidden"));

		Start(null, ("Ads_Removed", 1));
		Do("wait 2", "press Exit", "press No");
		Assert.False(Said("ad shown"));
		Start("s1_level1", ("Ads_Removed", 1));
		Do("click " + Wall, "click " + Wall, "click " + Wall, "click " + Wall, "click " + Wall, "wait 6", "click " + Retry);
		Assert.False(Said("banner shown"));
		Assert.False(Said("ad shown"));
	}

	[Fact]
	public void TheOnGuiMenuSwapsSoundOpensPagesAsksBeforeQuittingAndPlays()
	{
		Start("menu");
		Assert.True(Said("ad shown: StartApp"));
		Do("click 640 380");
		Assert.Equal(0, AudioListener.volume);
		Assert.Contains(GUI.drawn, d => d.Contains("Sound off"));
		Do("click 640 380");
		Assert.Equal(1, AudioListener.volume);
		Assert.Contains(GUI.drawn, d => d.Contains("Sound on"));
		Do("click 880 230", "wait 1");
		Assert.True(Said("open URL: https://play.google.com/store/apps/developer?id=Example+Studio"));

		// One Escape both closes the StartApp ad shown at start and opens the exit panel without
		// quitting; the point 770,305 answers no and 510,305 answers yes.
		Do("key Escape");
		Assert.True(Shown("exit"));
		Assert.False(Shown("menu"));
		Assert.True(Said("ad closed: StartApp"));
		Assert.False(Engine.quit);
		Do("click 770 305");
		Assert.True(Shown("menu"));
		Assert.False(Shown("exit"));
		Do("key Escape", "click 510 305");
		Assert.True(Engine.quit);

		Start("menu");
		Do("click 640 500");
		Assert.True(Said("sound: button"));
		Do("wait 0.9");
		Assert.Equal("menu", Engine.loadedLevel);
		Do("wait 0.2");
		Assert.Equal("select scene", Engine.loadedLevel);
	}

	[Fact]
	public void BackQuitsOnceNoAdIsLeftToShowOrClose()
	{
		Start("menu");
		// onBackPressed returns true while a StartApp ad is showing or loaded, so early Escapes
		// close or show ads; the bound of six keeps the loop finite if quitting never comes.
		for (int i = 0; i < 6 && !Engine.quit; i++) Do("key Escape");
		Assert.True(Engine.quit);
		Assert.True(Said("ad closed: StartApp"));
	}

	[Fact]
	public void RateUsOpensTheAppsPage()
	{
		Start("menu");
		Do("click 400 230", "wait 1");
		Assert.True(Said("open URL: https://play.google.com/store/apps/details?id=com.example.canknockdown"));
		// The developer page must not open, so the Rate Us point at 400,230 does not also trigger
		// More Games at 880,230.
		Assert.False(Said("developer"));
	}

	[Fact]
	public void TheMenuPropsMove()
	{
		Start(null);
		Assert.InRange(Time.timeScale, 0.45f, 0.5f);
		Transform camera = GameObject.Find("Main Camera").transform;
		Vector3 before = camera.position;
		Do("click 640 400");
		Assert.NotEqual(Vector3.zero, GameObject.Find("AddForce").GetComponent<Rigidbody>().velocity);
		// Assert.Equal on doubles with a precision rounds both values to that many decimals: 2
		// places here, and whole degrees for the 90 below.
		Assert.Equal(12, (GameObject.Find("mouseFollowScript").transform.position - camera.position).magnitude, 2);
		float turned = GameObject.Find("rotationHelper").transform.eulerAngles.y;
		Do("wait 1");
		Assert.NotEqual(before, camera.position);
		// A changed position with an unchanged length means the camera moved on a sphere around
		// the world origin.
		Assert.Equal(before.magnitude, camera.position.magnitude, 2);
		Assert.Equal(90, GameObject.Find("rotationHelper").transform.eulerAngles.y - turned, 0);
		Assert.Equal(0.2f, Time.timeScale, 2);
		GameObject.Find("Throw_MainMenu_Ball").GetComponent<Throw_MainMenu_Ball>().Increase_Time();
		Do("wait 1");
		Assert.True(Time.timeScale >= 1);
	}

	[Fact]
	public void TheStoneFiresOnSpawnAndNextSceneWalksTheBuild()
	{
		Start("menu");
		Assert.True(GameObject.Find("stone(Clone)").GetComponent<Rigidbody>().velocity.z >= 20);
		Assert.True(GameObject.Find("stone(Clone)").transform.position.z > -5);
		Start(null);
		// Each click at 640,740 loads the next scene in turn: mainmenu 1, then select scene, then
		// s1_level1.
		Do("click 640 740");
		Assert.Equal("select scene", Engine.loadedLevel);
		Do("click 640 740");
		Assert.Equal("s1_level1", Engine.loadedLevel);
	}
}
