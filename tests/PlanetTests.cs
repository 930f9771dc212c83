/*
 * Plays the planet side game: the hero runs to a planet, a power meter swings between 0 and 100,
 * and a tap strikes. A strike of 88 or more breaks the planet, pays balls, speeds the meter and
 * moves planet and hero 18.5 further on; anything lower cracks it and ends the run. Run and Strike
 * drive this through taps and waits, while Fresh_Planet lets a test call Strike_Planet directly
 * with chosen values.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The planet side game, reached from the menu's planet button.</summary>
public class PlanetTests : Start
{
	void Run (params object[] saved)
	{
		Boot (saved);
		Tap ("OnClickButton");
		Wait (0.05f);
		Assert.Equal ("Z_Earn_Ball", Engine.Scene_Name);
	}

	static Z_PlayerController Hero { get { return Find<Z_PlayerController> ("Player"); } }
	static Z_Planets Planet { get { return Find<Z_Planets> ("Planet"); } }
	static float Meter { get { return Find<Slider> ("power_Slider").value; } }

	/// <summary>Waits for the hero to reach the planet, then taps when the meter reads at least min (and under max).</summary>
	static void Strike (float min, float max = 1000f)
	{
		// Taps before the hero arrives are ignored, so the arrival comes first; the window is then
		// read from the hero's force_Clrack field.
		Until (() => !Hero.is_Attack_Planet, 5f);
		Until (() => Field<float> (Hero, "force_Clrack") >= min && Field<float> (Hero, "force_Clrack") < max, 10f);
		Tap ("On_Attack_Planets");
	}

	[Fact]
	public void The_hero_runs_to_the_planet_and_the_meter_then_swings_each_frame ()
	{
		Run ();
		Assert.Equal (-5f, Hero.transform.position.x);
		Until (() => !Hero.is_Attack_Planet, 3f);
		// The hero stops 3 short of the planet at 13.5.
		Assert.Equal (new Vector3 (10.5f, -0.35f, 0f), Hero.transform.position);
		float last = Meter;
		Engine.Frame ();
		Assert.True (Meter > last);
		// The meter climbs to 100 and then turns back down, falling below 90 within a second.
		Until (() => Meter == 100f, 5f);
		Until (() => Meter < 90f, 1f);
	}

	[Fact]
	public void A_strike_from_88_breaks_the_planet_pays_balls_speeds_the_meter_and_moves_on ()
	{
		Run ();
		Strike (88f, 92f);
		Until (() => Find<Animator> ("Planet").Playing == "Clrack 10", 1f);
		// The first breaking strike in the 88 band pays 2, counted twice as 4, and sets the meter
		// speed to 1 and the saiyan power to 0.3.
		Assert.Equal ("4", Find<Text> ("z_Ball").text);
		Assert.Equal (1f, Hero.power_Point, 3);
		Assert.Equal (0.3f, Hero.saiyan_pow);
		Until (() => Find<Text> ("phantram").text == "" + (int)Field<float> (Planet, "force_Clrack") + "%", 1f);
		Assert.Contains (" Pow", Find<Text> ("pow").text);
		Until (() => Find<Animator> ("Planet").Playing == "Exploy", 1f);
		Assert.Same (Planet.planets_Sprits[18], Planet.planets_S.sprite);
		Assert.True (Planet.effect.isPlaying);
		Until (() => Planet.transform.position.x == 13.5f + 18.5f, 1f);
		Assert.InRange (Field<float> (Hero, "force_Clrack"), 0f, 69f);
		Until (() => !Hero.is_Attack_Planet, 4f);
		Assert.Equal (10.5f + 18.5f, Hero.transform.position.x);
	}

	[Fact]
	public void A_strike_under_88_cracks_the_planet_and_the_run_ends_with_its_balls_saved ()
	{
		// 70 saved plus the 4 of one breaking strike gives 74; the second strike, under 88, ends
		// the run.
		Run ("TOTAL_BALL", 70);
		Strike (88f);
		Strike (0f, 88f);
		Until (() => Find<Canvas> ("gameOver_Canvas").enabled, 3f);
		Assert.True (Hero.is_GameOver);
		Assert.Equal ("4", Find<Text> ("ball_Earn").text);
		Assert.Equal ("74", Find<Text> ("ball_Total").text);
		Assert.Equal (74, Saved ()["TOTAL_BALL"]);
		Assert.Equal (0f, Time.timeScale);
		Assert.Contains ("HandleInterstitialOpened event received", Printed);

		// After game over the pause button no longer opens the pause canvas.
		Tap ("Pause_Game");
		Assert.False (Find<Canvas> ("pause_Canvas").enabled);

		Show_Menu_Ads ads = Find<Show_Menu_Ads> ("Show_Menu_Ads");
		GoogleMobileAds.Api.InterstitialAd ad = Field<GoogleMobileAds.Api.InterstitialAd> (ads, "interstitial");
		Tap ("ReturnHome");
		Assert.False (ad.IsLoaded ());
		Assert.Equal ("Menu", Engine.Scene_Name);
	}

	[Fact]
	public void A_strike_as_the_falling_meter_turns_at_zero_cracks_the_planet_and_ends_the_run ()
	{
		Run ();
		Until (() => Meter == 100f, 5f);
		// Once the meter has reached 100, a window under 0.001 catches it at its turn at the
		// bottom, which shows 0%.
		Strike (-10f, 0.001f);
		Until (() => Find<Canvas> ("gameOver_Canvas").enabled, 3f);
		Assert.Equal ("0%", Find<Text> ("phantram").text);
	}

	[Fact]
	public void Double_reward_adds_the_runs_balls_again_and_hides_its_button ()
	{
		Run ("TOTAL_BALL", 70);
		Strike (88f);
		Strike (0f, 88f);
		Until (() => Find<Canvas> ("gameOver_Canvas").enabled, 3f);
		Tap ("ShowAd");
		// 70, plus 4 from the run, plus 4 again from the doubled reward gives 78.
		Assert.Equal (78, PlayerPrefs.GetInt ("TOTAL_BALL"));
		Assert.Equal ("78", Find<Text> ("ball_Total").text);
		Assert.Equal ("+4", Find<Text> ("ball_X2").text);
		Assert.False (Find<Button> ("ShowAd").enabled);
		Assert.False (Find<Image> ("ShowAd").enabled);
	}

	[Fact]
	public void Taps_are_ignored_until_the_hero_reaches_the_next_planet ()
	{
		Run ();
		Tap ("On_Attack_Planets");
		Assert.NotEqual ("Attack", Find<Animator> ("Player").Playing);
		Strike (88f);
		Wait (0.6f);
		// 0.6 s after a break the hero is still on its way to the next planet, so this tap is
		// ignored too.
		Tap ("On_Attack_Planets");
		Assert.NotEqual ("Attack", Find<Animator> ("Player").Playing);
	}

	[Fact]
	public void Pause_freezes_the_run_and_resume_goes_on ()
	{
		Run ();
		Wait (0.9f);
		Tap ("Pause_Game");
		Assert.True (Find<Canvas> ("pause_Canvas").enabled);
		Assert.False (Find<Canvas> ("ui_Canvas").enabled);
		float x = Hero.transform.position.x;
		Wait (1f);
		Assert.Equal (x, Hero.transform.position.x);
		Tap ("Resume_Game");
		Wait (0.2f);
		Assert.True (Hero.transform.position.x > x);
	}

	[Fact]
	public void Breaking_strikes_fill_the_saiyan_bar_to_the_next_stage_while_camera_and_background_follow ()
	{
		Run ("CHARACTER_SELECT", 2);
		Animator hero = Find<Animator> ("Player");
		Assert.Equal ("Z_Ball/Z_Vegita_Base/Z_Vegita_Base_Controller", hero.runtimeAnimatorController.name);
		Transform tile = Game.Find ("BackGround_0").transform;
		float bar = 0f;
		// Strikes of 96 or more repeat until the hero's animator controller leaves the base form;
		// each pass waits for the saiyan bar to rise or the form to change, then for the hero to
		// reach the next planet.
		while (hero.runtimeAnimatorController.name == "Z_Ball/Z_Vegita_Base/Z_Vegita_Base_Controller") {
			Strike (96f);
			Until (() => Find<Slider> ("saiyan_Slider").value > bar || hero.runtimeAnimatorController.name != "Z_Ball/Z_Vegita_Base/Z_Vegita_Base_Controller", 3f);
			bar = Find<Slider> ("saiyan_Slider").value;
			Until (() => !Hero.is_Attack_Planet || hero.runtimeAnimatorController.name != "Z_Ball/Z_Vegita_Base/Z_Vegita_Base_Controller", 5f);
		}
		Assert.Equal ("Z_Ball/Z_Vegita_SS1/Z_Vegita_SS1_Controller", hero.runtimeAnimatorController.name);
		Assert.Equal (600f, Find<Slider> ("saiyan_Slider").maxValue);
		Assert.Equal (Hero.transform.position.x + 4f, Game.Find ("Main Camera").transform.position.x);
		// The background tile has moved forward in whole steps of 55.5 and lies no more than 30
		// behind the hero.
		Assert.True (tile.position.x >= 55.5f && tile.position.x % 55.5f == 0f && Hero.transform.position.x <= tile.position.x + 30f);
	}

	/// <summary>The planet of a fresh run, struck directly with meter values.</summary>
	Z_Planets Fresh_Planet ()
	{
		Boot ();
		SceneManager.LoadScene ("Z_Earn_Ball");
		Engine.Settle ();
		return Planet;
	}

	[Fact]
	public void Strike_bands_take_their_lower_bound_and_leave_their_upper_bound_to_the_next ()
	{
		float[] bounds = { 9f, 18f, 27f, 36f, 45f, 54f, 65f, 76f, 88f, 92f, 96f, 100f };
		float[] saiyan = { 0.3f, 0.4f, 0.6f, 0.8f };
		for (int band = 0; band < bounds.Length; band++) {
			foreach (float value in new[] { bounds[band] - 0.01f, bounds[band] }) {
				Z_Planets planet = Fresh_Planet ();
				planet.Strike_Planet (value);
				// A value just under a bound stays in the lower band and the bound itself moves
				// up: 87.99 is band 8, plays Clrack 9 and ends the run, while 88 is band 9, plays
				// Clrack 10 and sets saiyan power 0.3; each value gets a freshly booted planet.
				int expected = value < bounds[band] ? band : band + 1;
				Assert.Equal ("Clrack " + (expected < 9 ? expected + 1 : 10), planet.GetComponent<Animator> ().Playing);
				Assert.Equal (expected < 9, Hero.is_GameOver);
				if (expected >= 9)
					Assert.Equal (saiyan[expected - 9], Hero.saiyan_pow);
			}
		}
	}

	[Theory]
	[InlineData (88f, new[] { 2, 3, 4, 5, 6, 8 })]
	[InlineData (92f, new[] { 3, 4, 5, 6, 8, 10 })]
	[InlineData (96f, new[] { 4, 5, 6, 8, 10, 12 })]
	[InlineData (100f, new[] { 6, 8, 10, 12, 15, 20 })]
	public void Rewards_grow_with_the_tier_and_the_planets_broken (float strike, int[] rewards)
	{
		Z_Planets planet = Fresh_Planet ();
		// The break counts at which a new reward tier starts; at each, the balls gained are twice
		// the tier's reward, so the 10th strike at 92 pays 2 × 4 = 8. The tier index stops at the
		// last tier.
		int[] firsts = { 1, 5, 10, 15, 20, 30 };
		int band = 0;
		for (int count = 1; count <= 30; count++) {
			int before = Hero.current_Ball;
			planet.Strike_Planet (strike);
			if (count == firsts[band]) {
				Assert.Equal (2 * rewards[band], Hero.current_Ball - before);
				band = System.Math.Min (band + 1, firsts.Length - 1);
			}
		}
	}

	[Fact]
	public void The_meter_speeds_up_by_smaller_steps_as_it_gets_faster ()
	{
		Z_Planets planet = Fresh_Planet ();
		// Meter speed after each of the first 14 breaking strikes: steps of 0.4, then 0.3, then
		// 0.2, then 0.15; from 6 on, each strike adds 0.05.
		float[] expected = { 1f, 1.4f, 1.8f, 2.1f, 2.4f, 2.7f, 2.9f, 3.1f, 3.3f, 3.5f, 3.7f, 3.9f, 4.1f, 4.25f };
		foreach (float speed in expected) {
			planet.Strike_Planet (90f);
			Assert.Equal (speed, Hero.power_Point, 3);
		}
		while (Hero.power_Point < 6f)
			planet.Strike_Planet (90f);
		float at_Six = Hero.power_Point;
		planet.Strike_Planet (90f);
		Assert.Equal (at_Six + 0.05f, Hero.power_Point, 3);
	}
}
