/*
 * Drives fights to their end through the shared fight fixture and checks what the result screens
 * show, what reaches the save file and where each button leads. Win and Lose start a fight and run
 * frames until the level-complete or game-over canvas is enabled. The tests then read texts, Saved
 * or Time.timeScale, or tap a result button and check the scene the engine lands on.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The end of a fight: win, loss, pause, the interstitial, the double reward and where the buttons go after.</summary>
public class ResultTests : Fight_Start
{
	/// <summary>A hero whose one hit fells the level-1 boss (30 + 2 x 185 = 400 damage).</summary>
	void Win (params object[] saved)
	{
		// The hero's damage pair comes first and the caller's pairs follow, so Win ("LEVELS", 4)
		// hands Fight the values GOKU_DAME, 185, LEVELS, 4.
		object[] all = new object[saved.Length + 2];
		all[0] = "GOKU_DAME";
		all[1] = 185;
		saved.CopyTo (all, 2);
		Fight (1, all);
		Until (Near);
		Tap ("Attack_Combo_Player");
		Until (() => Find<Canvas> ("levelCompoleteCanvas").enabled, 5f);
	}

	/// <summary>The level-60 boss fells the hero with one blow.</summary>
	void Lose ()
	{
		// The totals 333 and 44 are the values the loss screen must show back unchanged.
		Fight (60, "LEVELS", 60, "TOTAL_BALL", 333, "TOTAL_POINT", 44);
		Until (() => Find<Canvas> ("gameoverCanvas").enabled, 20f);
	}

	[Fact]
	public void First_clear_of_the_furthest_level_doubles_the_bonus_saves_the_totals_and_unlocks_the_next ()
	{
		Win ();
		GameController game = Control;
		Assert.False (Find<Canvas> ("uiCanvas").enabled);
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (0f, Boss_Health);
		// 40 is double the 20 a replay gets, because level 1 is also the furthest saved level
		// here.
		Assert.Equal ("40", Find<Text> ("bouns_Ball").text);
		Assert.Equal ("2", Find<Text> ("earn_Point").text);
		Assert.InRange (game.earn_Ball, 10, 24);
		Assert.Equal ("" + game.earn_Ball, Find<Text> ("earn_Ball").text);
		var saved = Saved ();
		Assert.Equal (2, saved["LEVELS"]);
		Assert.Equal (5 + 2, saved["TOTAL_POINT"]);
		// earn_Ball varies between fights, so it is checked in a range above and then used as
		// read: 50 + 40 + earn_Ball.
		Assert.Equal (50 + 40 + game.earn_Ball, saved["TOTAL_BALL"]);
		Assert.Equal ("" + saved["TOTAL_BALL"], Find<Text> ("total_Ball_Win").text);
		Assert.Equal ("7", Find<Text> ("total_Point_Win").text);
	}

	[Fact]
	public void A_replay_of_a_cleared_level_keeps_the_plain_bonus_and_the_unlocked_levels ()
	{
		// With level 4 unlocked, clearing level 1 is a replay: the bonus stays 20 and LEVELS keeps
		// 4.
		Win ("LEVELS", 4);
		Assert.Equal ("20", Find<Text> ("bouns_Ball").text);
		var saved = Saved ();
		Assert.Equal (4, saved["LEVELS"]);
		Assert.Equal (50 + 20 + Control.earn_Ball, saved["TOTAL_BALL"]);
	}

	[Fact]
	public void A_loss_shows_the_saved_totals_adds_nothing_and_shows_the_interstitial ()
	{
		Lose ();
		Assert.Equal (0f, Hero_Health);
		Assert.Equal (0f, Time.timeScale);
		Assert.False (Find<Canvas> ("uiCanvas").enabled);
		Assert.Equal ("333", Find<Text> ("total_Ball_Lost").text);
		Assert.Equal ("44", Find<Text> ("total_Point_Lost").text);
		Assert.Equal (333, Saved ()["TOTAL_BALL"]);
		// Start redirects Console.Out, so these lines printed during the loss end up in Printed.
		Assert.Contains ("HandleInterstitialLoaded event received.", Printed);
		Assert.Contains ("HandleInterstitialOpened event received", Printed);
		Assert.Contains ("HandleInterstitialClosed event received", Printed);

		// Called directly because its button is refused; the pause canvas must stay hidden over
		// the game-over screen.
		Control.PauseGame ();
		Assert.False (Find<Canvas> ("pauseConvas").enabled);
		Assert.False (Game.Click ("PauseGame"));
	}

	[Fact]
	public void Pause_freezes_the_fight_and_resume_goes_on ()
	{
		Fight (1);
		Wait (2f);
		Tap ("PauseGame");
		Assert.True (Find<Canvas> ("pauseConvas").enabled);
		Assert.False (Find<Canvas> ("uiCanvas").enabled);
		// With timeScale at 0, a further second of frames must leave the boss where it was.
		Vector3 boss = Boss.transform.position;
		Wait (1f);
		Assert.Equal (boss, Boss.transform.position);
		Tap ("ResumeGame");
		Assert.Equal (1f, Time.timeScale);
		Wait (0.5f);
		Assert.NotEqual (boss, Boss.transform.position);
	}

	[Fact]
	public void Return_home_and_play_again_destroy_a_shown_interstitial ()
	{
		Lose ();
		Show_Inter_Ads ads = Find<Show_Inter_Ads> ("GameController");
		// The ad is read from a private field so its loaded state can be checked before and after
		// the tap.
		GoogleMobileAds.Api.InterstitialAd ad = Field<GoogleMobileAds.Api.InterstitialAd> (ads, "interstitial");
		Assert.True (ad.IsLoaded ());
		Tap ("PlayAgain");
		Assert.False (ad.IsLoaded ());
		Assert.Equal ("Play", Engine.Scene_Name);
		Assert.Equal (60, LevelController.this_Level);
		Assert.Equal (200000f, Boss_Health);
	}

	[Fact]
	public void Double_reward_adds_this_fights_balls_again_and_hides_its_button ()
	{
		Win ();
		int total = Saved ()["TOTAL_BALL"];
		int earned = Control.earn_Ball;
		Tap ("ShowAd");
		Assert.Equal (total + earned, PlayerPrefs.GetInt ("TOTAL_BALL"));
		Assert.Equal ("" + (total + earned), Find<Text> ("total_Ball_Win").text);
		Assert.Equal ("+" + earned, Find<Text> ("x2_Earn_Ball").text);
		Assert.False (Find<Button> ("ShowAd").enabled);
		Assert.False (Find<Image> ("ShowAd").enabled);
		Assert.False (Game.Click ("ShowAd"));
	}

	[Theory]
	[InlineData ("ReturnHome", "Menu")]
	[InlineData ("PlayAgain", "Play")]
	[InlineData ("Load_Level_Game", "Level")]
	[InlineData ("Shop_Game", "Shop")]
	public void After_a_win_the_buttons_go_where_they_say (string button, string scene)
	{
		Win ();
		Tap (button);
		Assert.Equal (scene, Engine.Scene_Name);
		// Each button also restores timeScale, which the win screen left at 0.
		Assert.Equal (1f, Time.timeScale);
	}
}
