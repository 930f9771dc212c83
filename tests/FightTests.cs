/*
 * Drives boss fights through menu taps and simulated game time, then checks sliders, animator
 * states and private fields of the spawned objects. Fight_Start holds the shared path: Fight boots
 * with saved values, pages to the level's canvas, taps the level and waits for the Play scene. Its
 * static accessors search again on every read, so they always reach the objects of the scene
 * loaded now. The tests cover level select, starting stats, movement, the combo, the boss's
 * attacks and skills, hit kinds and the hero's death.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Starts fights from the menu's level button, and reads the fight's state.</summary>
public abstract class Fight_Start : Start
{
	/// <summary>From the menu through the level screen into the fight of that level; the fight then starts.</summary>
	protected void Fight (int level, params object[] saved)
	{
		// saved holds alternating keys and values, as in "LEVELS", 5, and is passed on to Boot.
		Boot (saved);
		Tap ("Load_Level_Game");
		// Levels 21 to 40 sit on the second level canvas and 41 and up on the third, so level 45
		// needs both page taps before its button can be reached.
		if (level > 20)
			Tap ("Next_Canvas_Level_1");
		if (level > 40)
			Tap ("Next_Canvas_Level_2");
		Tap ("Level_" + level);
		// 0.05 s covers the frame the loading screen's scene load needs; the assertion fails if
		// the Play scene was not reached.
		Wait (0.05f);
		Assert.Equal ("Play", Engine.Scene_Name);
	}

	protected static PlayerController Hero { get { return Find<PlayerController> ("Player"); } }
	protected static Boss_Controller Boss { get { return GameObject.FindGameObjectWithTag ("Boss").GetComponent<Boss_Controller> (); } }
	protected static GameController Control { get { return Find<GameController> ("GameController"); } }
	protected static float Boss_Health { get { return Find<Slider> ("slider_Boss_Health").value; } }
	protected static float Hero_Health { get { return Find<Slider> ("slider_Player_Health").value; } }

	protected static bool Near ()
	{
		// True when the horizontal gap, taken as a positive distance capped at 10, is under 2.7:
		// hero at -2.5 and boss at 0 gives 2.5, near; boss at 6 gives 8.5, not near.
		return Mathf.Clamp (Boss.transform.position.x - Hero.transform.position.x, -10f, 10f) * (Boss.transform.position.x > Hero.transform.position.x ? 1f : -1f) < 2.7f;
	}

}

/// <summary>Level select and the boss fight.</summary>
public class FightTests : Fight_Start
{
	[Fact]
	public void Level_screen_unlocks_the_saved_levels_pages_its_canvases_and_starts_the_chosen_level ()
	{
		Boot ("LEVELS", 3);
		Tap ("Load_Level_Game");
		foreach (int n in new[] { 1, 3 }) {
			LevelController unlocked = Find<LevelController> ("Level_" + n);
			Assert.Same (unlocked.unLockSprite, unlocked.GetComponent<Image> ().sprite);
			Assert.True (unlocked.GetComponent<Button> ().enabled);
			Assert.True (Find<Text> ("Level_" + n + "_Text").enabled);
		}
		LevelController locked = Find<LevelController> ("Level_4");
		Assert.Same (locked.lockSprite, locked.GetComponent<Image> ().sprite);
		Assert.False (Find<Text> ("Level_4_Text").enabled);
		// A locked level's tap is refused, so Click returns false.
		Assert.False (Game.Click ("Level_4"));

		Canvas[] pages = { Find<Canvas> ("Level_Canvas_1"), Find<Canvas> ("Level_Canvas_2"), Find<Canvas> ("Level_Canvas_3") };
		Tap ("Next_Canvas_Level_1");
		Assert.Equal (new[] { false, true, false }, pages.Select (p => p.enabled));
		Tap ("Next_Canvas_Level_2");
		Assert.Equal (new[] { false, false, true }, pages.Select (p => p.enabled));
		Tap ("Back_Canvas_Level_3");
		Assert.Equal (new[] { false, true, false }, pages.Select (p => p.enabled));
		Tap ("Back_Canvas_Level_2");
		Assert.Equal (new[] { true, false, false }, pages.Select (p => p.enabled));

		Tap ("Level_3");
		// this_Level is static, which is how the chosen level reaches the Play scene; the
		// default-boss test sets it directly.
		Assert.Equal (3, LevelController.this_Level);
		Assert.True (Game.Find ("Loading_Screen").activeSelf);
		Wait (0.05f);
		Assert.Equal ("Play", Engine.Scene_Name);
	}

	[Fact]
	public void Fight_start_spawns_the_levels_boss_and_sizes_the_hero_from_its_saved_levels ()
	{
		// Level 5 with hero levels 2, 4 and 5 for health, mana and damage; the hero's maximum
		// health, mana and damage text below follow from these saved levels.
		Fight (5, "LEVELS", 5, "GOKU_HEALTH", 2, "GOKU_MANA", 4, "GOKU_DAME", 5);
		Assert.Equal (new Vector3 (6f, -2.45f, 0f), Boss.transform.position);
		Assert.Equal (1000f, Find<Slider> ("slider_Boss_Health").maxValue);
		Assert.Equal (1000f, Boss_Health);
		Assert.Equal (50, Boss_Controller.boss_Dame);
		Assert.Equal (760f, Find<Slider> ("slider_Player_Health").maxValue);
		Assert.Equal (120f, Find<Slider> ("slider_Player_mana").value);
		Assert.Equal ("40", Find<Text> ("current_Dame").text);

		// Neither side acts during the fight's opening; after 1.5 s both have begun, which is why
		// later tests wait 1.5 s before acting.
		Assert.False (Field<bool> (Hero, "is_Player_Begin"));
		Wait (1.5f);
		Assert.True (Field<bool> (Hero, "is_Player_Begin"));
		Assert.True (Field<bool> (Boss, "isBoss_begin"));
	}

	[Fact]
	public void A_level_outside_1_to_60_takes_the_default_boss ()
	{
		Boot ();
		// Setting the level to 0 and loading Play directly skips the menu and gives a level
		// outside 1 to 60.
		LevelController.this_Level = 0;
		SceneManager.LoadScene ("Play");
		Engine.Settle ();
		Assert.Equal (40000f, Boss_Health);
		Assert.Equal (50, Boss_Controller.boss_Dame);
	}

	[Fact]
	public void Move_buttons_move_the_hero_inside_the_arena_until_released ()
	{
		Fight (1);
		Wait (1.5f);
		Game.Command ("hold Right");
		Wait (0.5f);
		Game.Command ("release Right");
		float x = Hero.transform.position.x;
		// Half a second of holding Right ends near -2.5, and the hero stops as soon as the button
		// is released; held Left long enough it stops at -9.5.
		Assert.InRange (x, -2.6f, -2.4f);
		Wait (0.3f);
		Assert.Equal (x, Hero.transform.position.x);
		Game.Command ("hold Left");
		Wait (1.5f);
		Assert.Equal (-9.5f, Hero.transform.position.x);
	}

	[Fact]
	public void Taps_during_a_hit_chain_the_combo_into_attacks_2_3_and_4_and_each_hit_lands_on_the_boss ()
	{
		Fight (1);
		// Until (Near) brings the two within 2.7, so every hit of the chain reaches the boss.
		Until (Near);
		Animator hero = Hero.GetComponent<Animator> ();
		Tap ("Attack_Combo_Player");
		Assert.Equal ("Attack 1", hero.Playing);
		foreach (string next in new[] { "Attack 2", "Attack 3", "Attack 4" }) {
			Wait (0.1f);
			Tap ("Attack_Combo_Player");
			Until (() => hero.Playing == next, 1f);
		}
		Until (() => !Field<bool> (Hero, "isAttack_Combo"), 2f);
		Assert.Equal (0, Field<int> (Hero, "score_Attack"));
		// A level 1 boss starts at 400 health and each of the four hits takes 30, leaving 280.
		Assert.Equal (400f - 4 * 30f, Boss_Health);
	}

	[Fact]
	public void A_single_tap_plays_attack_1_only_and_then_gives_control_back ()
	{
		Fight (1);
		Wait (1.5f);
		Animator hero = Hero.GetComponent<Animator> ();
		Tap ("Attack_Combo_Player");
		Until (() => hero.Playing == "Idle", 1f);
		Assert.False (Field<bool> (Hero, "isSkill"));
		Assert.False (Field<bool> (Hero, "isAttack_Combo"));
	}

	[Fact]
	public void Boss_walks_to_the_hero_faces_it_and_attacks_in_turn ()
	{
		Fight (1);
		Animator boss = Boss.GetComponent<Animator> ();
		Until (Near);
		// The boss spawned at x 6, right of the hero, so facing the hero shows as localScale.x of
		// 1.
		Assert.Equal (1f, Boss.transform.localScale.x);
		Until (() => boss.Playing == "Attack 1");
		Until (() => boss.Playing == "Attack 2");
		Until (() => Hero_Health < 700f, 2f);
		Assert.Equal (690f, Hero_Health);
	}

	[Fact]
	public void Boss_skills_strike_for_four_times_its_damage_or_fire_balls_that_hit_the_hero ()
	{
		// Health level 100 keeps the hero alive through up to 60 s of boss attacks while waiting
		// for each skill.
		Fight (1, "GOKU_HEALTH", 100);
		Animator boss = Boss.GetComponent<Animator> ();
		Until (() => boss.Playing == "Skill_1", 60f);
		float before = Hero_Health;
		Wait (0.7f);
		// Skill 1 takes 40, four times the 10 a plain boss attack took from 700 in the test above.
		Assert.Equal (before - 40f, Hero_Health);

		Until (() => boss.Playing == "Skill_2", 60f);
		before = Hero_Health;
		Until (() => GameObject.FindGameObjectWithTag ("Boss_Skill_2") != null, 1f);
		Until (() => Hero_Health < before, 2f);
		Assert.Equal ("Fall_Hit_Dame", Find<Animator> ("Player").Playing);
	}

	[Theory]
	[InlineData (3, 30, null)]
	[InlineData (4, 30, "Fall_Hit_Dame")]
	[InlineData (5, 15, "Hurt")]
	[InlineData (6, 90, "Hurt")]
	[InlineData (7, 120, "Hurt")]
	[InlineData (8, 60, null)]
	[InlineData (9, 0, "Hurt")]
	public void Each_hit_kind_takes_its_share_of_the_heros_damage_and_plays_its_reaction (int kind, int taken, string reaction)
	{
		Fight (1);
		Wait (1.5f);
		Animator boss = Boss.GetComponent<Animator> ();
		string before = boss.Playing;
		Boss.Add_Dame_Player_Hit_Boss (kind);
		Assert.Equal (400f - taken, Boss_Health);
		// Null means the hit leaves the boss's animation as it was; kind 9 takes nothing yet still
		// plays Hurt.
		Assert.Equal (reaction ?? before, boss.Playing);
	}

	[Fact]
	public void A_plain_hit_knocks_down_only_the_one_it_kills ()
	{
		Fight (1);
		Wait (1.5f);
		Animator hero = Hero.GetComponent<Animator> ();
		string before = hero.Playing;
		Hero.Add_Dame_Player_Hit_Dame (3, 100);
		// 700 less 100; a hit that leaves the hero alive changes neither its animation nor
		// is_Player_Hurt.
		Assert.Equal (600f, Hero_Health);
		Assert.Equal (before, hero.Playing);
		Assert.False (Field<bool> (Hero, "is_Player_Hurt"));
		// 600 more takes the hero to 0, which plays the fall, sets isLost_Win and brings up the
		// game over canvas within 2 s.
		Hero.Add_Dame_Player_Hit_Dame (3, 600);
		Assert.Equal ("Fall_Hit_Dame", hero.Playing);
		Assert.True (Control.isLost_Win);
		Until (() => Find<Canvas> ("gameoverCanvas").enabled, 2f);
	}
}
