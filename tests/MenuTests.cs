/*
 * Checks the menu scene: the values saved on a first start, the mute setting kept across a
 * restart, the buttons that load scenes or print addresses, and taps on names that are no button.
 */
using System.IO;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Start
{
	[Fact]
	public void First_start_saves_the_starting_values_and_a_second_start_keeps_them ()
	{
		Boot ();
		var saved = Saved ();
		Assert.Equal (1, saved["LEVELS"]);
		Assert.Equal (50, saved["TOTAL_BALL"]);
		Assert.Equal (5, saved["TOTAL_POINT"]);
		Assert.Equal (1, saved["CHARACTER_SELECT"]);
		Assert.Equal (1, saved["FIRST_LOG_GAME"]);
		foreach (string hero in new[] { "GOKU", "VEGITA", "TRUNKS" }) {
			Assert.Equal (1, saved[hero + "_SKILL_1"]);
			Assert.Equal (1, saved[hero + "_COMBO"]);
			foreach (string key in new[] { "_HEALTH", "_MANA", "_DAME", "_SKILL_2", "_SKILL_3", "_SAIYA_LEVEL" })
				Assert.Equal (0, saved[hero + key]);
		}
		// Game.Boot restarts on the same save file, so the changed TOTAL_BALL of 900 must survive
		// and the starting values must not be written over it.
		PlayerPrefs.SetInt ("TOTAL_BALL", 900);
		PlayerPrefs.Save ();
		string before = File.ReadAllText (save_File);
		Game.Boot ();
		Assert.Equal (before, File.ReadAllText (save_File));
	}

	[Fact]
	public void Music_button_mutes_and_unmutes_and_a_restart_keeps_the_setting ()
	{
		Boot ();
		Camera_Music music = Find<Camera_Music> ("Main Camera");
		Tap ("OnMusic");
		Assert.Same (music.spriteMute, music.musicImage.sprite);
		Assert.Same (music.Mute, AudioMixerSnapshot.current);
		Assert.Equal (1, Saved ()["MUTE"]);

		// After the restart the saved MUTE of 1 already shows the mute sprite and snapshot before
		// any tap.
		Game.Boot ();
		music = Find<Camera_Music> ("Main Camera");
		Assert.Same (music.spriteMute, music.musicImage.sprite);
		Assert.Same (music.Mute, AudioMixerSnapshot.current);
		Tap ("OnMusic");
		Assert.Same (music.spriteNomar, music.musicImage.sprite);
		Assert.Same (music.nomar, AudioMixerSnapshot.current);
		Assert.Equal (0, Saved ()["MUTE"]);
	}

	[Theory]
	[InlineData ("Load_Level_Game", "Level")]
	[InlineData ("Shop_Game", "Shop")]
	[InlineData ("Load_Buy_Shop", "Buy_Ball")]
	public void Menu_buttons_load_their_scenes (string button, string scene)
	{
		Boot ();
		Tap (button);
		Assert.Equal (scene, Engine.Scene_Name);
	}

	[Fact]
	public void Planet_button_shows_the_loading_screen_then_loads_the_side_game ()
	{
		Boot ();
		GameObject loading = Game.Find ("Loading_Screen");
		Tap ("OnClickButton");
		Assert.True (loading.activeSelf);
		// The tap only shows the loading screen; the side game's scene is loaded a frame later,
		// within 0.05 s.
		Assert.Equal ("Menu", Engine.Scene_Name);
		Wait (0.05f);
		Assert.Equal ("Z_Earn_Ball", Engine.Scene_Name);
	}

	[Fact]
	public void Link_buttons_print_the_address_they_open ()
	{
		Boot ();
		Tap ("Google");
		Tap ("FaceBook");
		Assert.Contains ("Open URL: https://play.google.com/store/apps/details", Printed);
		Assert.Contains ("Open URL: https://www.facebook.com", Printed);
	}

	[Fact]
	public void A_name_that_is_no_tappable_button_is_refused_and_changes_nothing ()
	{
		Boot ();
		string before = File.ReadAllText (save_File);
		// The command is accepted, but the click it asks for is refused and printed; Click on an
		// unknown name returns false, and neither changes the scene or the save file.
		Assert.True (Game.Command ("click Loading_Screen"));
		Assert.False (Game.Click ("No_Such_Button"));
		Assert.Contains ("Loading_Screen cannot be tapped", Printed);
		Assert.Contains ("No_Such_Button cannot be tapped", Printed);
		Assert.Equal ("Menu", Engine.Scene_Name);
		Assert.Equal (before, File.ReadAllText (save_File));
	}
}
