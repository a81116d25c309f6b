/*
 * Drives the can-throwing levels with the Play helpers and checks what each action leaves behind.
 * Each test loads a scene with Start, optionally with stored key and value pairs, feeds Do
 * commands such as "click", "swipe", "key" and "wait" seconds, then reads results through Shown,
 * Said, Count, Texture and Digits, through PlayerPrefs, or from static fields such as
 * Shooter.total_throw_ball and score.scores. Where a case is slow to reach by play, a test sets
 * those static fields itself and then calls the method under test or reloads the level so the
 * scene reads them.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class LevelTests
{
	/// <summary>
	/// Instantiate names a root copy after its source plus "(Clone)", so this counts thrown balls;
	/// the waiting ball, named new_ball, is not counted.
	/// </summary>
	static int Balls() { return Engine.objects.Count(o => o.name == "ball(Clone)"); }

	[Fact]
	public void SwipeThrowsAtThePointerAndAClickOverNothingThrowsNone()
	{
		Start("s1_level1");
		Assert.True(Shown("hand(Clone)"));
		Do("click " + Nothing);
		Assert.Equal(0, Balls());
		Do("swipe 640 100 " + Can2);
		Assert.Equal(1, Balls());
		Assert.Equal(1, Shooter.total_throw_ball);
		Assert.Equal("thrown1", Texture("balls_thrown"));
		Assert.Equal(30, GameObject.Find("hand(Clone)").transform.position.x);
		Do("wait 0.5");
		Assert.True(GameObject.Find("new_ball").transform.position.x < 6);
		Do("wait 3");
		Assert.True(GameObject.Find("can2").transform.position.y <= -15);
	}

	[Fact]
	public void FiveBallsARunTheLastWithTheFinalTexture()
	{
		Start("s1_level1");
		Do("click " + Wall, "click " + Wall, "click " + Wall, "click " + Wall);
		// After four throws the waiting ball already carries final_ball, so the fifth throw uses
		// it; the sixth click below adds no ball and the count stays at five.
		Assert.Equal("final_ball", Texture("new_ball"));
		Do("click " + Wall, "click " + Wall);
		Assert.Equal(5, Balls());
		Assert.Equal(new[] { "ball", "ball", "ball", "ball", "final_ball" },
			Engine.objects.Where(o => o.name == "ball(Clone)").Select(o => o.GetComponent<Renderer>().material.mainTexture.name));
	}

	[Fact]
	public void LongerSwipesThrowHarderAndTheStrongestPlaySwapFast()
	{
		Start("s1_level1", ("sound", 1));
		Do("click " + Wall);
		// A click gives the lowest power, 32, with the slow swap sound; the 250-pixel vertical
		// swipe from y 150 to 400 gives 100; the swipe from the corner point 100,100 to the wall
		// gives 250 with the fast sound.
		Assert.Equal(32, throw_ball_calculation.definepower);
		Assert.True(Said("sound: swap_slow"));
		Do("swipe 640 150 640 400");
		Assert.Equal(100, throw_ball_calculation.definepower);
		Assert.True(Said("sound: swap_medium_fast"));
		Do("swipe 100 100 " + Wall);
		Assert.Equal(250, throw_ball_calculation.definepower);
		Assert.True(Said("sound: swap_fast"));
	}

	[Fact]
	public void AFallenCanScoresTheMultiplierOnceWithItsSounds()
	{
		Start("s1_level1", ("sound", 1));
		Do("click " + Can2, "wait 4");
		// One can at multiplier 1 scores 1, and two more seconds leave it at 1, so the fallen can
		// counts once.
		Assert.Equal(1, score.scores);
		Assert.Equal("1", Digits("score_digit"));
		Assert.True(Said("sound: can_hit"));
		Assert.True(Said("sound: can_on_ground"));
		Assert.True(Said("sound: ball_on_table"));
		Do("wait 2");
		Assert.Equal(1, score.scores);
	}

	[Fact]
	public void AFifthBallOnACanSlowsTimeAndWaitsTenSeconds()
	{
		Start("s1_level1");
		Do("click " + Wall, "click " + Wall, "click " + Wall, "click " + Wall, "click " + Can1, "wait 1.7");
		// The waits after the fifth throw total 1.7 s (time scale 0.25), 6.7 s (normal speed, not
		// yet over) and 10.7 s (over), bracketing the ten-second wait.
		Assert.Equal(0.25f, Time.timeScale);
		Assert.True(Shooter.is_last_ball_collide_with_any_can);
		Do("wait 5");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Shooter.is_game_over);
		Do("wait 4");
		Assert.True(Shooter.is_game_over);
	}

	[Fact]
	public void AllCansDownCompletesTheLevelAndTheNextLoadsWithLevelNoTwo()
	{
		Start("s1_level1", ("sound", 1));
		Do("click " + Can1, "click " + Can2, "click " + Can3, "wait 4.7");
		Assert.True(Said("sound: level_completed"));
		Assert.True(Said("animation: Fade on Fader"));
		// The next level reloads the same scene, so the count of its load line goes from 1 to 2
		// while Shooter.levelNo becomes 2.
		Assert.Equal(1, Count("level loaded: s1_level1"));
		Do("wait 1.5");
		Assert.Equal(2, Count("level loaded: s1_level1"));
		Assert.Equal(2, Shooter.levelNo);
		Assert.Equal(2, Shooter.total_throw_ball);
		Assert.Equal("tally2", Texture("level_no(Clone)"));
		Assert.False(Shown("hand(Clone)"));
	}

	[Fact]
	public void CompletingLevel1UnlocksStageTwoAndReturnsToSelect()
	{
		Start("level1");
		Do("click " + Can1, "click " + Can2, "click " + Can3, "wait 6");
		Assert.Equal(1, PlayerPrefs.GetInt("unlockscene2"));
		Assert.Equal("select scene", Engine.loadedLevel);
	}

	[Fact]
	public void TheMultiplierRisesOnOneThrowClearsUpToNineAndResetsOtherwise()
	{
		Start("s1_level1");
		Shooter shooter = GameObject.Find("shooter1").GetComponent<Shooter>();
		Shooter.ball_throw_per_level = 1;
		// One throw this level raises scoreMultiples from its value after Start to 2; at 9 it
		// stays 9, and two throws reset it to 1.
		shooter.scores_multiple();
		Assert.Equal(2, Shooter.scoreMultiples);
		Shooter.scoreMultiples = 9;
		shooter.scores_multiple();
		Assert.Equal(9, Shooter.scoreMultiples);
		Shooter.ball_throw_per_level = 2;
		shooter.scores_multiple();
		Assert.Equal(1, Shooter.scoreMultiples);
	}

	[Fact]
	public void AScoreAboveTheBestIsStoredShownAndTheBannerSlidesIn()
	{
		Start("s1_level1");
		Do("click " + Can2, "wait 4");
		Assert.Equal(1, PlayerPrefs.GetInt("BestScore1"));
		Assert.Equal("1", Digits("best_digit"));
		// A new best of 1 is stored and the newrecord banner moves past z 94; against a stored
		// best of 5, a score of 1 leaves the key at 5 and the banner at z 40.
		Assert.True(GameObject.Find("newrecord").transform.position.z > 94);

		Start("s1_level1", ("BestScore1", 5));
		Do("click " + Can2, "wait 4");
		Assert.Equal(5, PlayerPrefs.GetInt("BestScore1"));
		Assert.Equal(40, GameObject.Find("newrecord").transform.position.z);
	}

	[Fact]
	public void FiveThrowsEndInTheFailedWindowAndRetryRestartsTheRound()
	{
		Start("s1_level1", ("sound", 1), ("BestScore1", 12));
		// Can2 plus four wall throws make the five throws of a run; the failed state must arrive
		// between 4.5 and 5.5 s after the last one, showing the preset best 12 and the round score
		// 1, which Total Score1 also stores.
		Do("click " + Can2, "wait 4", "click " + Wall, "click " + Wall, "click " + Wall, "click " + Wall, "wait 4.5");
		Assert.False(Shooter.is_game_over);
		Do("wait 1");
		Assert.True(Shooter.is_game_over);
		Assert.True(Said("sound: level_failed"));
		Assert.True(Said("animation: FailSlide on levelfailed"));
		Assert.Equal("12", Digits("failed_best"));
		Assert.Equal("1", Digits("failed_round"));
		Assert.Equal(1, PlayerPrefs.GetInt("Total Score1"));
		System.Collections.Generic.List<string> blinks = new System.Collections.Generic.List<string>();
		for (int i = 0; i < 12; i++) { Do("wait 0.1"); blinks.Add(Texture("tryagain")); }
		Assert.Contains("retry", blinks);
		Assert.Contains("retry_lit", blinks);
		Do("click " + Retry);
		Assert.Equal(2, Count("level loaded: s1_level1"));
		Assert.Equal(0, Shooter.total_throw_ball);
		Assert.Equal(0, score.scores);
		Assert.False(Shooter.is_game_over);
		Assert.Equal("thrown0", Texture("balls_thrown"));
	}

	[Fact]
	public void ReachingTheStageTargetOpensTheNextStageWindowAndPausesPlay()
	{
		// A stored stage total of 2000 opens the next-stage window on the first throw; while it
		// shows, a click throws nothing, so the count stays 1 until Right_Button closes the
		// window.
		Start("s1_level1", ("Total Score1", 2000));
		Do("click " + Wall);
		Assert.True(Shown("nextscene_window(Clone)"));
		Assert.Contains(GUI.drawn, d => d.Contains("Stage 2 Is Open!"));
		Do("click " + Wall);
		Assert.Equal(1, Shooter.total_throw_ball);
		Do("click " + Right_Button);
		Assert.False(Shown("nextscene_window(Clone)"));
		Do("click " + Wall);
		Assert.Equal(2, Shooter.total_throw_ball);

		Start("s1_level1", ("Total Score1", 2000));
		Do("click " + Wall, "click " + Left_Button);
		Assert.Equal("s2_level1", Engine.loadedLevel);
		Assert.Equal(0, Shooter.total_throw_ball);
		Assert.False(Shooter.not_now_open_scene);
	}

	[Fact]
	public void EscapeAsksToLeaveNoResumesYesGoesToSelect()
	{
		Start("s1_level1");
		Do("key Escape", "click " + Wall);
		Assert.True(onbackpress.is_back_press);
		Assert.Equal(0, Shooter.total_throw_ball);
		Do("click " + Right_Button, "click " + Wall);
		Assert.False(onbackpress.is_back_press);
		Assert.Equal(1, Shooter.total_throw_ball);
		Do("key Escape", "click " + Left_Button);
		Assert.Equal("select scene", Engine.loadedLevel);
	}

	[Fact]
	public void TheScoreBoardShowsTheRunOnLoad()
	{
		Start("s1_level1", ("BestScore1", 2031));
		Shooter.total_throw_ball = 2;
		score.scores = 47;
		Shooter.scoreMultiples = 3;
		Application.LoadLevel("s1_level1");
		Do("wait 0.1");
		Assert.Equal("thrown2", Texture("balls_thrown"));
		Assert.Equal("47", Digits("score_digit"));
		Assert.Equal("2031", Digits("best_digit"));
		Assert.Equal("x3", Texture("multiplier"));
	}

	[Fact]
	public void FourDigitScoresShowTheHighestDigitFirst()
	{
		// Stage 4 has no next stage, so no window pauses play at this score.
		Start("s4_level1");
		// 2030 plus one can at multiplier 1 gives 2031, which also becomes the best.
		score.scores = 2030;
		Application.LoadLevel("s4_level1");
		Do("wait 0.1", "click " + Can2, "wait 4");
		Assert.Equal("2031", Digits("score_digit"));
		Assert.Equal("2031", Digits("best_digit"));
	}

	[Fact]
	public void TheStoredStageTotalAddsTheRoundAndIsCappedAt9999()
	{
		Start("s1_level1", ("Total Score1", 9990), ("Total Score2", 100));
		// currentSceneno picks the key "Total Score" plus its number: for stage 1, 9990 + 25 =
		// 10015 is capped to 9999; for stage 2, 100 + 25 = 125.
		TriggerZone zone = GameObject.Find("can1").GetComponent<TriggerZone>();
		score.scores = 25;
		TriggerZone.currentSceneno = 1;
		zone.set_total_score();
		Assert.Equal(9999, PlayerPrefs.GetInt("Total Score1"));
		TriggerZone.currentSceneno = 2;
		zone.set_total_score();
		Assert.Equal(125, PlayerPrefs.GetInt("Total Score2"));
	}
}
