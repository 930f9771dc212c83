/*
 * Boots the game on a prepared save, taps through the upgrade shop and the ball shop, and checks
 * labels, which buttons are enabled and what the save file holds. Open_Shop and Open_Ball_Shop
 * both go through Start.Boot, which writes the given key and value pairs over the first-start
 * values before the program starts, and then assert that the scene changed. Upgrade purchases
 * reach the file only when SaveGame or the hero select button is tapped. Exchanges, ball packs and
 * the video write at once.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

/// <summary>The upgrade shop, the ball-for-point exchange, ball packs and the free-ball video.</summary>
public class ShopTests : Start
{
	void Open_Shop (params object[] saved)
	{
		Boot (saved);
		Tap ("Shop_Game");
		Assert.Equal ("Shop", Engine.Scene_Name);
	}

	static string Text_Of (string text_Name) { return Find<Text> (text_Name).text; }
	static bool Unlocked (string button_Name) { return Find<Button> (button_Name).enabled; }

	[Fact]
	public void Shop_opens_on_the_selected_hero_and_unlocks_only_what_the_totals_pay_for ()
	{
		// CHARACTER_SELECT 2 makes the shop open on the VEGITA_ keys, so the texts below come from
		// those saved levels and from the 60 points and 900 balls.
		Open_Shop ("CHARACTER_SELECT", 2, "VEGITA_HEALTH", 3, "VEGITA_MANA", 4, "VEGITA_DAME", 5, "VEGITA_SKILL_1", 6,
			"TOTAL_POINT", 60, "TOTAL_BALL", 900);
		Assert.Equal ("Level: 3", Text_Of ("current_Level_Ability_Text_0"));
		Assert.Equal ("790", Text_Of ("increase_Skill_Text_0"));
		Assert.Equal ("120", Text_Of ("increase_Skill_Text_1"));
		Assert.Equal ("40", Text_Of ("increase_Skill_Text_2"));
		Assert.Equal ("Max", Text_Of ("need_Ball_Text_0"));
		Assert.Equal ("500", Text_Of ("need_Ball_Text_1"));
		Assert.Equal ("50", Text_Of ("need_Point_Text"));
		Assert.Equal ("900", Text_Of ("total_Ball"));
		Assert.Equal ("60", Text_Of ("total_Point"));
		// The 50-point cost fits in 60 and Skill_2's 500 fits in 900, while Skill_1 is locked at
		// Max.
		Assert.True (Unlocked ("Health") && Unlocked ("Com_Bo") && Unlocked ("Skill_2"));
		Assert.False (Unlocked ("Skill_1"));
		Assert.False (Unlocked ("Skill_3"));
		Assert.False (Unlocked ("Saiya_Level"));
		Assert.False (Unlocked ("Add_Button_Character_Select"));
		Assert.False (Unlocked ("Add_Vegita_Abbility"));
		Assert.False (Game.Click ("Skill_1"));
	}

	[Fact]
	public void Buying_raises_the_level_takes_the_cost_locks_what_can_no_longer_be_paid_and_offers_to_save ()
	{
		// With 51 points, Com_Bo's 50 leaves 1, which is below its next cost of 75, so Com_Bo
		// locks while Health can still take the last point.
		Open_Shop ("TOTAL_POINT", 51, "TOTAL_BALL", 1500);
		Assert.False (Find<Button> ("SaveGame").enabled);
		Tap ("Com_Bo");
		Assert.Equal ("1", Text_Of ("total_Point"));
		Assert.Equal ("75", Text_Of ("need_Point_Text"));
		Assert.False (Unlocked ("Com_Bo"));
		Assert.True (Unlocked ("Health"));
		Assert.True (Find<Button> ("SaveGame").enabled);
		Tap ("Health");
		Assert.Equal ("Level: 1", Text_Of ("current_Level_Ability_Text_0"));
		Assert.Equal ("730", Text_Of ("increase_Skill_Text_0"));
		Assert.Equal ("0", Text_Of ("total_Point"));
		Assert.False (Unlocked ("Mana"));
		// Skill_1 takes 1000 of the 1500 balls, and the 500 left pay exactly for Skill_2, which
		// empties the total.
		Tap ("Skill_1");
		Assert.Equal ("500", Text_Of ("total_Ball"));
		Assert.Equal ("2000", Text_Of ("need_Ball_Text_0"));
		Assert.False (Unlocked ("Skill_1"));
		Assert.True (Unlocked ("Skill_2"));
		Tap ("Skill_2");
		Assert.Equal ("0", Text_Of ("total_Ball"));
		Assert.False (Unlocked ("Skill_2"));
		Assert.Equal (0, Saved ()["GOKU_SKILL_2"]);
	}

	[Fact]
	public void Save_writes_the_heros_levels_the_totals_and_selects_the_hero_for_the_next_fight ()
	{
		// Health takes one of the 3 points and Saiya_Level takes 1000 of the 1200 balls, leaving
		// the 2 and 200 saved below.
		Open_Shop ("TOTAL_POINT", 3, "TOTAL_BALL", 1200);
		// Switching to another hero enables the select button; saving clears it again.
		Tap ("Add_Vegita_Abbility");
		Assert.True (Unlocked ("Add_Button_Character_Select"));
		Tap ("Health");
		Tap ("Saiya_Level");
		Tap ("SaveGame");
		var saved = Saved ();
		Assert.Equal (1, saved["VEGITA_HEALTH"]);
		Assert.Equal (1, saved["VEGITA_SAIYA_LEVEL"]);
		Assert.Equal (2, saved["TOTAL_POINT"]);
		Assert.Equal (200, saved["TOTAL_BALL"]);
		Assert.Equal (2, saved["CHARACTER_SELECT"]);
		Assert.False (Find<Button> ("SaveGame").enabled);
		Assert.False (Unlocked ("Add_Button_Character_Select"));

		// A new level-1 fight picks up the saved choice: 730 health matches health level 1 as
		// shown in the shop, and the saved saiyan level enables its button.
		Tap ("ReturnHome");
		Tap ("Load_Level_Game");
		Tap ("Level_1");
		Wait (0.05f);
		Assert.Equal (730f, Find<Slider> ("slider_Player_Health").maxValue);
		Assert.Equal ("Player_Animation/Z_Vegita_Base/V_Base_Player_Controller", Find<Animator> ("Player").runtimeAnimatorController.name);
		Assert.True (Find<Button> ("Saiyan_Power_Level_Up").enabled);
	}

	[Fact]
	public void Switching_hero_drops_unsaved_purchases_and_select_saves_only_the_choice ()
	{
		// Only damage level 7 is stored, so the 1 point spent on Dame is unsaved and comes back
		// when the hero switches.
		Open_Shop ("TOTAL_POINT", 3, "TRUNKS_DAME", 7);
		Tap ("Dame");
		Assert.Equal ("2", Text_Of ("total_Point"));
		Tap ("Add_Futune_Trunks_Abbility");
		Assert.Equal ("Level: 7", Text_Of ("current_Level_Ability_Text_2"));
		Assert.Equal ("3", Text_Of ("total_Point"));
		Assert.False (Unlocked ("Add_Futune_Trunks_Abbility"));
		Assert.True (Unlocked ("Add_Goku_Abbility"));
		Tap ("Add_Goku_Abbility");
		Assert.Equal ("Level: 0", Text_Of ("current_Level_Ability_Text_2"));
		Tap ("Add_Futune_Trunks_Abbility");
		Tap ("Mana");
		// The select button stores only the choice: the Mana buy is dropped, so TRUNKS_MANA stays
		// 0 and TOTAL_POINT stays 3.
		Tap ("Add_Button_Character_Select");
		var saved = Saved ();
		Assert.Equal (3, saved["CHARACTER_SELECT"]);
		Assert.Equal (0, saved["TRUNKS_MANA"]);
		Assert.Equal (3, saved["TOTAL_POINT"]);
	}

	void Open_Ball_Shop (params object[] saved)
	{
		Boot (saved);
		Tap ("Load_Buy_Shop");
		Assert.Equal ("Buy_Ball", Engine.Scene_Name);
	}

	[Theory]
	[InlineData ("Buy_10_Point", 1000, 20)]
	[InlineData ("Buy_50_Point", 4900, 100)]
	[InlineData ("Buy_100_Point", 9500, 200)]
	public void Exchange_trades_balls_for_points_and_is_refused_when_balls_are_short (string button, int balls, int points)
	{
		// The balls are ten above the price, so one exchange leaves 10, and a second exchange, now
		// short of balls, changes neither total.
		Open_Ball_Shop ("TOTAL_BALL", balls + 10, "TOTAL_POINT", 5);
		Tap (button);
		var saved = Saved ();
		Assert.Equal (10, saved["TOTAL_BALL"]);
		Assert.Equal (5 + points, saved["TOTAL_POINT"]);
		Assert.Equal ("10", Text_Of ("total_Ball"));
		Assert.Equal ("" + (5 + points), Text_Of ("total_Point"));
		Tap (button);
		Assert.Equal (10, Saved ()["TOTAL_BALL"]);
		Assert.Equal (5 + points, Saved ()["TOTAL_POINT"]);
	}

	[Fact]
	public void Ball_packs_are_asked_of_the_store_which_answers_unpaid_and_the_totals_stay ()
	{
		Open_Ball_Shop ();
		// The controller sits in a private static field, so reflection reads it to check that each
		// pack id is registered.
		IStoreController store = (IStoreController)typeof (In_App_Pun).GetField ("m_StoreController", BindingFlags.Static | BindingFlags.NonPublic).GetValue (null);
		foreach (string id in new[] { "ball_3000", "ball_5500", "ball_13000", "ball_30000", "ball_85000" })
			Assert.NotNull (store.products.WithID (id));
		foreach (string button in new[] { "Buy_3000_Ball", "Buy_5500_Ball", "Buy_13000_Ball", "Buy_30000_Ball", "Buy_85000_Ball" })
			Tap (button);
		// Every pack request fails, so no Bought line is printed and both the saved and the
		// displayed totals stay 50.
		Assert.Contains ("OnPurchaseFailed: FAIL. Product: 'ball_85000'", Printed);
		Assert.DoesNotContain ("Bought:", Printed);
		Assert.Equal (50, Saved ()["TOTAL_BALL"]);
		Assert.Equal (50, Buy_Ball_Text.total_Ball);
	}

	[Fact]
	public void A_purchase_the_test_grants_itself_credits_the_pack_it_names_and_an_unknown_one_nothing ()
	{
		Open_Ball_Shop ();
		In_App_Pun store = Find<In_App_Pun> ("In_App_Pun");
		// Calling ProcessPurchase directly skips the store: ball_5500 adds 5500 to the starting
		// 50, while an unknown id adds nothing and prints a FAIL line.
		store.ProcessPurchase (new PurchaseEventArgs (new Product (new ProductDefinition ("ball_5500", ProductType.Consumable))));
		Assert.Equal (5550, Saved ()["TOTAL_BALL"]);
		store.ProcessPurchase (new PurchaseEventArgs (new Product (new ProductDefinition ("ball_999", ProductType.Consumable))));
		Assert.Equal (5550, Saved ()["TOTAL_BALL"]);
		Assert.Contains ("Bought: FAIL: 'ball_999'", Printed);
	}

	[Fact]
	public void Free_ball_video_adds_200_balls_and_hides_its_button ()
	{
		Open_Ball_Shop ();
		Tap ("ShowAd");
		Assert.Equal (250, Saved ()["TOTAL_BALL"]);
		// The video deactivates the button object and disables its Button; the total label updates
		// only after a short wait.
		Assert.False (Game.Find ("ShowAd").activeSelf);
		Assert.False (Find<Button> ("ShowAd").enabled);
		Wait (0.02f);
		Assert.Equal ("250", Text_Of ("total_Ball"));
	}

	[Theory]
	[InlineData ("ReturnHome", "Menu")]
	[InlineData ("Shop_Game", "Shop")]
	[InlineData ("Z_Planet_Exploy", "Z_Earn_Ball")]
	public void Ball_shop_buttons_go_where_they_say (string button, string scene)
	{
		Open_Ball_Shop ();
		Tap (button);
		Assert.Equal (scene, Engine.Scene_Name);
	}
}
