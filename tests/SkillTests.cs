/*
 * Plays level fights with the hero's controls and checks clips, health, mana, cooldown images and
 * the boss's shield. Ready starts a fight through the shared fixture and runs frames until both
 * the hero's and the boss's private begin flags are set, which Field reads by reflection. Hits
 * come either from tapped buttons or from Strike, which drops a tagged collider onto a hurt box
 * for one engine frame so that the engine's trigger path decides the damage. Random.InitState
 * fixes the seed before the special combo's random choice of path.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Dash, guard, skills, special combos, the saiyan transformation, the boss's shield and the hero's hurt state.</summary>
public class SkillTests : Fight_Start
{
	/// <summary>A fight whose intro has played, so the hero takes commands.</summary>
	void Ready (int level, params object[] saved)
	{
		Fight (level, saved);
		Until (() => Field<bool> (Hero, "is_Player_Begin") && Field<bool> (Boss, "isBoss_begin"), 3f);
	}

	static string Hero_Clip { get { return Find<Animator> ("Player").Playing; } }

	/// <summary>Touches a hurt box with a box tagged as the hit, through the engine's triggers.</summary>
	static void Strike (string hurt_Box, string tag)
	{
		GameObject probe = new GameObject ("Probe");
		probe.tag = tag;
		probe.AddComponent<Collider2D> ();
		// The copy, not the template, is placed on the hurt box's position.
		GameObject placed = (GameObject)Object.Instantiate (probe, Game.Find (hurt_Box).transform.position, Quaternion.identity);
		Engine.Frame ();
		// Deactivating the copy after one frame limits each Strike to a single contact.
		placed.SetActive (false);
	}

	[Fact]
	public void Dash_runs_five_times_as_fast_takes_no_damage_and_cools_down ()
	{
		Ready (1);
		Tap ("Dash_Player");
		Assert.Equal ("Dash", Hero_Clip);
		// Dash sets an x velocity of 35, and a hit of 100 during the dash leaves the 700 health
		// untouched.
		Assert.Equal (35f, Hero.GetComponent<Rigidbody2D> ().velocity.x);
		Hero.Add_Dame_Player_Hit_Dame (4, 100);
		Assert.Equal (700f, Hero_Health);
		Image fill = Find<Image> ("dash_Image");
		Text count = Find<Text> ("time_Dash");
		Assert.Equal (0f, fill.fillAmount);
		// After 1.1 s the counter still shows 3 and the fill has reached only about a fifth, so a
		// tap now is refused.
		Wait (1.1f);
		Assert.True (count.enabled);
		Assert.Equal ("3", count.text);
		Assert.InRange (fill.fillAmount, 0.2f, 0.24f);
		Assert.Equal (Vector2.zero, Hero.GetComponent<Rigidbody2D> ().velocity);
		Tap ("Dash_Player");
		Assert.NotEqual ("Dash", Hero_Clip);
		Until (() => fill.fillAmount == 1f, 5f);
		Assert.False (count.enabled);
		Tap ("Dash_Player");
		Assert.Equal ("Dash", Hero_Clip);
	}

	[Fact]
	public void Guard_plays_and_gives_control_back ()
	{
		Ready (1);
		Tap ("Defen_Player");
		Assert.Equal ("Defe", Hero_Clip);
		Assert.True (Hero.isSkill);
		Wait (0.6f);
		Assert.False (Hero.isSkill);
	}

	[Fact]
	public void Skill_1_costs_mana_cools_down_and_its_balls_hurt_the_boss_for_half_damage ()
	{
		Ready (1);
		Tap ("Skill_1");
		Assert.Equal (90f, Hero.current_Player_mana);
		Assert.Equal (0f, Find<Image> ("skill_1_Image").fillAmount);
		Until (() => GameObject.FindGameObjectWithTag ("Player_Skill_1") != null, 1f);
		// Skill_1 balls do half of the level-0 damage of 30 (30 + 2 × 0), so three of them take 45
		// from 400; the cast itself cost 10 of the 100 mana.
		Until (() => Boss_Health == 400f - 3 * 15f, 2f);
		Assert.True (Boss.isHurt_Boss);
		Wait (0.5f);
		Tap ("Skill_1");
		Assert.Equal (90f, Hero.current_Player_mana);
	}

	[Fact]
	public void Skills_2_and_3_unlock_at_level_1_and_knock_the_boss_back_for_three_and_four_times_damage ()
	{
		Ready (1, "GOKU_SKILL_2", 1, "GOKU_SKILL_3", 1);
		Animator boss = Boss.GetComponent<Animator> ();
		Tap ("Skill_2");
		Assert.Equal (80f, Hero.current_Player_mana);
		// Skill_2 hits for 90 (three times 30) and costs 20 mana, and Skill_3 hits for 120 (four
		// times 30) and costs 35, taking mana from 80 to 45.
		Until (() => Boss_Health == 400f - 90f, 1f);
		Until (() => boss.Playing == "Fall_Hit_Dame", 1f);
		Until (() => !Boss.isHurt_Boss, 3f);
		Until (() => !Hero.isSkill, 1f);
		Tap ("Skill_3");
		Assert.Equal (45f, Hero.current_Player_mana);
		Until (() => Boss_Health == 400f - 90f - 120f, 1.5f);
	}

	[Fact]
	public void Skills_2_and_3_stay_locked_at_level_0 ()
	{
		Ready (1);
		Assert.False (Game.Click ("Skill_2"));
		Assert.False (Game.Click ("Skill_3"));
	}

	/// <summary>Runs one special combo from the tap, on that seed, and returns the hero's first combo clip.</summary>
	string Special_Combo (int seed)
	{
		// The combo image takes up to 45 s to fill, and until it is full the tap does nothing.
		Until (() => Find<Image> ("spect_Combo_Image").fillAmount == 1f, 45f);
		Assert.Equal ("Level_2", Find<Animator> ("spect_Combo_Aura").Playing);
		Until (() => !Hero.isSkill && !Field<bool> (Hero, "isAttack_Combo") && !Field<bool> (Hero, "is_Player_Hurt"), 5f);
		Vector3 start = Hero.transform.position;
		float mana = Hero.current_Player_mana;
		// Seeding just before the tap fixes which path, Combo_1 or Combo_2_1, the random choice
		// takes.
		Random.InitState (seed);
		Tap ("Add_Spect_Combo_Player_Boss");
		Assert.Equal (mana - 30f, Hero.current_Player_mana);
		Until (() => Hero_Clip == "Combo_1" || Hero_Clip == "Combo_2_1", 1f);
		string path = Hero_Clip;
		Until (() => Hero_Clip == "End_Combo", 4f);
		// The hero ends where it started, so the combo legs move it and bring it back.
		Assert.Equal (start, Hero.transform.position);
		Assert.False (Hero.isSkill);
		return path;
	}

	[Fact]
	public void Special_combo_waits_for_its_cooldown_carries_the_boss_through_its_legs_and_can_win_the_fight ()
	{
		Ready (1, "GOKU_HEALTH", 100);
		Tap ("Add_Spect_Combo_Player_Boss");
		Assert.NotEqual ("Begin_Spect_Combo", Hero_Clip);
		Assert.Equal (100f, Hero.current_Player_mana);
		HashSet<string> paths = new HashSet<string> ();
		paths.Add (Special_Combo (1));
		// One combo does 4 × 60 = 240 of the boss's 400, so the second combo, on seed 2, brings it
		// to zero and wins.
		Assert.Equal (400f - 4 * 60f, Boss_Health);
		Until (() => !Boss.isHurt_Boss, 3f);
		Assert.Equal (0, Hero.player_Combo);
		paths.Add (Special_Combo (2));
		Until (() => Find<Canvas> ("levelCompoleteCanvas").enabled, 3f);
		// Seeds 1 and 2 lead to different paths, so each branch runs once.
		Assert.Equal (new HashSet<string> { "Combo_1", "Combo_2_1" }, paths);
	}

	[Fact]
	public void Special_combo_legs_end_at_the_arena_edge_when_the_camera_stands_off_centre ()
	{
		Ready (1, "GOKU_HEALTH", 100);
		// With the camera moved five units right, both paths must still end and reset the combo
		// counter.
		Game.Find ("Main Camera").transform.position = new Vector3 (5f, 0f, -10f);
		HashSet<string> paths = new HashSet<string> ();
		paths.Add (Special_Combo (1));
		Until (() => Hero.player_Combo == 0 && !Boss.isHurt_Boss, 3f);
		paths.Add (Special_Combo (2));
		Until (() => Hero.player_Combo == 0, 3f);
		Assert.Equal (new HashSet<string> { "Combo_1", "Combo_2_1" }, paths);
	}

	[Fact]
	public void Saiyan_stages_raise_health_mana_and_damage_up_to_the_saved_level ()
	{
		Ready (1, "GOKU_SAIYA_LEVEL", 4, "GOKU_HEALTH", 10, "GOKU_MANA", 10, "GOKU_DAME", 10);
		Animator hero = Find<Animator> ("Player");
		// Each stage adds to the base 1000 health and 150 mana. Damage is 50 × (stage + 1), so
		// stage 1 doubles the 50 that damage level 10 gives (30 + 2 × 10), and stage 4 reaches
		// 250.
		int[] health = { 1000, 2500, 4000, 7000 }, mana = { 200, 350, 500, 800 };
		for (int stage = 1; stage <= 4; stage++) {
			Tap ("Saiyan_Power_Level_Up");
			Assert.True (Game.Find ("Saiyan_Aura").activeSelf || hero.Playing == "Saiyan_Level_Up");
			Until (() => !Hero.isSkill, 2f);
			Assert.Equal (1000f + health[stage - 1], Find<Slider> ("slider_Player_Health").maxValue);
			Assert.Equal (150f + mana[stage - 1], Find<Slider> ("slider_Player_mana").maxValue);
			Assert.Equal (50 * (stage + 1), PlayerController.current_Dame_Player);
			Assert.Equal ("Player_Animation/Z_Goku_SS" + stage + "/G_" + stage + "_Player_Controller", hero.runtimeAnimatorController.name);
			Assert.False (Game.Find ("Saiyan_Aura").activeSelf);
		}
		// With all four saved stages used, a fifth tap starts no transformation.
		Tap ("Saiyan_Power_Level_Up");
		Assert.False (Hero.isSkill);
	}

	[Fact]
	public void Saiyan_button_stays_locked_without_a_saved_saiyan_level ()
	{
		Ready (1);
		Assert.False (Game.Click ("Saiyan_Power_Level_Up"));
	}

	[Fact]
	public void Boss_shield_stops_plain_hits_and_skill_1_lets_skill_2_through_and_breaks_on_skill_3 ()
	{
		Ready (6, "LEVELS", 6);
		Animator effect = Find<Animator> ("Boss_Hurt_Box");
		// The shield comes up at random, so hits are struck repeatedly until it shows, with 30 s
		// as the limit.
		Until (() => {
			Strike ("Boss_Hurt_Box", "Player_Attack_4");
			return effect.Playing == "Hit_Shield";
		}, 30f);
		float health = Boss_Health;
		foreach (string blocked in new[] { "Player_Attack", "Player_Attack_4", "Player_Skill_1" })
			Strike ("Boss_Hurt_Box", blocked);
		Assert.Equal (health, Boss_Health);
		// With the shield up, Skill_2 still does its 90 and the shield holds; Skill_3 does 120 and
		// breaks it, after which Skill_1's 15 lands.
		Strike ("Boss_Hurt_Box", "Player_Skill_2");
		Assert.Equal (health - 90f, Boss_Health);
		Assert.Equal ("Hit_Shield", effect.Playing);
		Strike ("Boss_Hurt_Box", "Player_Skill_3");
		Assert.Equal (health - 90f - 120f, Boss_Health);
		Assert.Equal ("Shield_Breack", effect.Playing);
		Strike ("Boss_Hurt_Box", "Player_Skill_1");
		Assert.Equal (health - 90f - 120f - 15f, Boss_Health);

		Until (() => {
			Strike ("Boss_Hurt_Box", "Player_Attack_4");
			return effect.Playing == "Hit_Shield";
		}, 30f);
		// The shield is raised again and left for 3.1 s, after which Skill_1 gets through for 15.
		Wait (3.1f);
		health = Boss_Health;
		Strike ("Boss_Hurt_Box", "Player_Skill_1");
		Assert.Equal (health - 15f, Boss_Health);
	}

	[Fact]
	public void A_strong_hit_knocks_the_hero_down_clears_input_and_a_second_hit_costs_health_only ()
	{
		Ready (1);
		Game.Command ("hold Right");
		Strike ("Player_Hurt_Box", "Boss_Skill_2");
		// From 700, Boss_Skill_2 takes 10 and knocks the hero down; the next hit, Boss_Skill_1,
		// takes 40 but leaves the fall clip playing.
		Assert.Equal (690f, Hero_Health);
		Assert.Equal ("Fall_Hit_Dame", Hero_Clip);
		Assert.False (Field<bool> (Hero, "isMove_Right"));
		Strike ("Player_Hurt_Box", "Boss_Skill_1");
		Assert.Equal (650f, Hero_Health);
		Assert.Equal ("Fall_Hit_Dame", Hero_Clip);
		Until (() => Hero_Clip == "Wake_Up", 1f);
		Until (() => !Field<bool> (Hero, "is_Player_Hurt"), 1f);
		Tap ("Attack_Combo_Player");
		Assert.Equal ("Attack 1", Hero_Clip);
	}

	[Fact]
	public void Skills_are_refused_while_cooling_down_or_short_of_mana ()
	{
		Ready (1, "GOKU_SKILL_2", 1);
		Tap ("Skill_1");
		Until (() => !Hero.isSkill, 1f);
		Tap ("Skill_1");
		Assert.NotEqual ("Skill_1", Hero_Clip);
		// 19 mana is one short of Skill_2's cost of 20, so the tap is refused without spending and
		// the skill image stays full.
		Hero.current_Player_mana = 19f;
		Tap ("Skill_2");
		Assert.NotEqual ("Skill_2", Hero_Clip);
		Assert.Equal (19f, Hero.current_Player_mana);
		Assert.Equal (1f, Find<Image> ("skill_2_Image").fillAmount);
	}

	/// <summary>
	/// Each row gives a level and the three shield numbers the boss's hurt box holds for it. Levels
	/// up to 5 get 2 for all three, levels 6, 11, 16 and so on start new values, 41 and 50 share a
	/// row, and 51 starts another.
	/// </summary>
	[Theory]
	[InlineData (0, 2, 2, 2)]
	[InlineData (5, 2, 2, 2)]
	[InlineData (6, 41, 12, 61)]
	[InlineData (11, 36, 11, 56)]
	[InlineData (16, 34, 10, 53)]
	[InlineData (21, 32, 10, 50)]
	[InlineData (26, 30, 9, 47)]
	[InlineData (31, 28, 9, 44)]
	[InlineData (36, 26, 8, 41)]
	[InlineData (41, 24, 8, 39)]
	[InlineData (50, 24, 8, 39)]
	[InlineData (51, 23, 7, 37)]
	public void Shield_odds_follow_the_level_band (int level, int attack, int attack_4, int skill_1)
	{
		Boot ();
		// Setting the static level and loading Play directly skips the level menu, and Settle runs
		// the load before the array is read.
		LevelController.this_Level = level;
		SceneManager.LoadScene ("Play");
		Engine.Settle ();
		Assert.Equal (new[] { attack, attack_4, skill_1 }, Find<Boss_Collider_Check> ("Boss_Hurt_Box").number_Random_Shield);
	}
}
