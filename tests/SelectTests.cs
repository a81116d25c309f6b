/*
 * Drives the stage-select scene through the Play helpers. Each test restarts the program with
 * chosen PlayerPrefs, then checks the loaded level, the hint text, the lock and the engine log.
 * Clicks and touches go to the screen points below, and a 1.3 second wait follows each slide
 * before the hint is read.
 */
using UnityEngine;
using Xunit;
using static Play;

public class SelectTests
{
	/// <summary>
	/// Screen points of the select scene: the stage board, the two arrows, the back control and the
	/// corner button.
	/// </summary>
	const string Board = "640 400", Right = "866 400", Left = "414 400", Back = "60 50", Button = "1180 50";

	static string Hint() { return GameObject.Find("hint").GetComponent<GUIText>().text; }
	/// <summary>
	/// Reads whether the lock's renderer is enabled, not whether the lock object exists.
	/// </summary>
	static bool Locked() { return GameObject.Find("lock").GetComponent<Renderer>().enabled; }

	[Fact]
	public void ArrowsSlideBetweenStagesAndReachingATargetUnlocksTheNext()
	{
		Start("select scene", ("BestScore1", 2000));
		Assert.Equal("Points: 2000/2000", Hint());
		Assert.False(Locked());
		Do("click " + Right, "wait 1.3");
		Assert.Equal("Points:0/4000", Hint());
		Assert.True(Locked());
		Assert.True(Said("animation: Lock on lock"));
		// Clicking a locked stage leaves the select scene loaded.
		Do("click " + Board);
		Assert.Equal("select scene", Engine.loadedLevel);
		Do("click " + Left, "wait 1.3");
		Assert.Equal("Points:2000/2000", Hint());
		// BestScore1 at 2000 against a 2000 target stores unlockscene2 as 1, and that clears the
		// lock on stage two.
		Assert.Equal(1, PlayerPrefs.GetInt("unlockscene2"));
		Do("click " + Right, "wait 1.3");
		Assert.False(Locked());
		Do("click " + Board);
		Assert.Equal("s2_level1", Engine.loadedLevel);
	}

	[Fact]
	public void TappingAStageHidesTheBannerUnlessAdsAreRemoved()
	{
		Start("select scene");
		Do("click " + Board);
		Assert.Equal("s1_level1", Engine.loadedLevel);
		Assert.True(Said("banner hidden"));
		Start("select scene", ("Ads_Removed", 1));
		Do("click " + Board);
		Assert.Equal("s1_level1", Engine.loadedLevel);
		Assert.False(Said("banner hidden"));
	}

	[Fact]
	public void BackByClickTouchOrAndroidEscapeGoesToTheMainMenu()
	{
		Start("select scene");
		Do("click " + Back);
		Assert.Equal("mainmenu 1", Engine.loadedLevel);
		Start("select scene");
		Do("touch " + Back);
		Assert.Equal("mainmenu 1", Engine.loadedLevel);
		Start("select scene");
		Do("key Escape");
		// Escape on the default platform leaves the scene as it is; only after switching to
		// Android does it go back.
		Assert.Equal("select scene", Engine.loadedLevel);
		Do("platform Android", "key Escape");
		Assert.Equal("mainmenu 1", Engine.loadedLevel);
	}

	[Fact]
	public void TheButtonOpensLevel1ForAnUnlockedStageAndAndroidEscapeQuits()
	{
		Start("select scene");
		Do("click " + Button);
		Assert.Equal("level1", Engine.loadedLevel);
		Start("select scene");
		Do("touch " + Button);
		Assert.Equal("level1", Engine.loadedLevel);
		Start("select scene");
		Do("platform Android", "key Escape");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void TheButtonReadsTheStageUnlockKey()
	{
		// With current_scene_index at 1 the button checks unlockscene2, so without that key the
		// scene stays put.
		Start("select scene", ("current_scene_index", 1));
		Do("click " + Button);
		Assert.Equal("select scene", Engine.loadedLevel);
		Start("select scene", ("current_scene_index", 1), ("unlockscene2", 1));
		Do("click " + Button);
		Assert.Equal("level1", Engine.loadedLevel);
	}

	[Fact]
	public void AStageAtExactlyItsTargetDoesNotOfferTheNextAgain()
	{
		Start("select scene", ("BestScore1", 2000));
		Do("click " + Board, "click " + Wall);
		Assert.Equal("s1_level1", Engine.loadedLevel);
		// One throw is counted, yet no next-stage window appears, since the target was already
		// met.
		Assert.Equal(1, Shooter.total_throw_ball);
		Assert.False(Shown("nextscene_window(Clone)"));
	}
}
