/*
 * Runs an upgrade shop screen for three characters, numbered 1 to 3, whose levels and two shared
 * currencies, balls and points, are kept in PlayerPrefs. Switching to a character through one of
 * the Add_*_Abbility methods loads its eight levels and both totals, then redraws every row
 * through the AddLevel_* methods, which also fill the need_Ball_Value and need_Point_Value cost
 * tables, and then recomputes which buttons are enabled. Each purchase handler subtracts the
 * current cost from the in-memory total, raises one level, redraws that row, runs a lock pass and
 * reveals the save button. Purchases reach PlayerPrefs only through SaveGame, so switching
 * characters before saving reloads the stored values and drops them.
 */
using UnityEngine;
using UnityEngine.UI;

public class Upgrades_Shop : MonoBehaviour
{
	/// <summary>
	/// Character stored under CHARACTER_SELECT as the active one; it can differ from
	/// number_Character, which is the one currently shown in the shop.
	/// </summary>
	private int number_Character_Selected;
	public Button button_Character_Select;
	public Image image_Character_Select;
	/// <summary>
	/// Index 0 is shown when the viewed character is already the active one and the select button
	/// is disabled; index 1 is shown when it can be selected.
	/// </summary>
	public Sprite[] sprite_Character_Select;


	/// <summary>
	/// The ability arrays and the skill arrays are each walked with a fixed count of 4 by the lock
	/// and unlock passes, so each needs at least four entries.
	/// </summary>
	public Image[] increase_Ability_Image;
	public Button[] increase_Ability_Button;
	public Image[] increase_Skill_Image;
	public Button[] increase_Skill_Button;
	/// <summary>
	/// Shared by both button groups: lockSprite goes with a disabled button and unLockSprite with
	/// an enabled one.
	/// </summary>
	public Sprite lockSprite, unLockSprite;


	/// <summary>
	/// Indexed directly by the Saiya level 0 to 4 in AddLevel_Saiya, so each of the three arrays
	/// needs five sprites.
	/// </summary>
	public Sprite[] sprite_Saiyan_Goku_Icon;
	public Sprite[] sprite_Saiyan_Vegita_Icon;
	public Sprite[] sprite_Saiyan_Trunks_Icon;
	public Image up_Saiyan_Image;
	/// <summary>
	/// Index 0 to 2 show the Health, Mana and Dame values; index 3 shows the Saiya form label.
	/// </summary>
	public Text[] increase_Skill_Text;
	public Text[] current_Level_Ability_Text;
	/// <summary>
	/// In-memory levels of the character in number_Character; they are written back only by
	/// SaveGame, under that character's key prefix.
	/// </summary>
	private int current_Health_Level, current_Mana_Level, current_Dame_Level,
		current_Skill_1_Level, current_Skill_2_Level, current_Skill_3_Level, current_Combo_Level, current_Saiya_Level;
	
	
	/// <summary>
	/// Six pips per row; a level of L enables the first L images, and level 6 lights all six.
	/// </summary>
	public Image[] Skill_1_Image;
	public Image[] Skill_2_Image;
	public Image[] Skill_3_Image;
	public Image[] Combo_Image;
	public Text[] need_Ball_Text;
	/// <summary>
	/// Ball cost of the next upgrade: 0 to 2 are the three skills and 3 is the Saiya level. A fresh
	/// array holds zeros, and a cost of 0 counts as affordable in the unlock pass.
	/// </summary>
	private int[] need_Ball_Value;
	public Text need_Point_Text;
	/// <summary>
	/// Point cost of the next upgrade: 0 to 2 are Health, Mana and Dame, which always cost 1; 3 is
	/// the Combo cost.
	/// </summary>
	private int[] need_Point_Value;
	
	
	public Text total_Ball;
	/// <summary>
	/// Ball and point totals live in PlayerPrefs under one key each, not per character, so all
	/// three characters spend from the same balance.
	/// </summary>
	private int total_Ball_Value;
	public Text total_Point;
	private int total_Point_Value;	
	
	
	/// <summary>
	/// Character currently shown; 1, 2 or 3 select the GOKU_, VEGITA_ or TRUNKS_ key prefix and the
	/// icon arrays, and any other value leaves those switches unmatched.
	/// </summary>
	private int number_Character;
	public Text[] saiyan_Ability_Text;
	
	
	public Button saveGameButton;
	public Image saveGameImage;
	public Sprite lockSave, unLockSave;
	
	
	private AudioSource audi;
	public AudioClip[] audio_Clip;
	public GameObject save_Object;
	public Button[] selec_Character_Button; // 0 = Goku , 1 = Vegita , 2 = Futune Trunks
	public Image[] selec_Character_Image;
	public Sprite[] character_Sprite_button;
	/// <summary>
	/// False only while Awake loads the first character, so that the selection sound is not played
	/// when the screen opens.
	/// </summary>
	private bool is_Load_Shop_audio;



	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so on a first run CHARACTER_SELECT reads 0,
	/// falls to the default branch, and no character is loaded or drawn.
	/// </summary>
	void Awake ()
	{
		audi = GetComponent<AudioSource>();
		need_Ball_Value = new int[4];
		need_Point_Value = new int[4];
		number_Character_Selected = PlayerPrefs.GetInt("CHARACTER_SELECT");
		is_Load_Shop_audio = false;
		switch (number_Character_Selected)
		{
		
		case 1:
		
			this.Add_Goku_Abbility ();
			break;
		
		case 2:
		
			this.Add_Vegita_Abbility ();
			break;
		
		case 3:
		
			this.Add_Futune_Trunks_Abbility ();
			break;
		
		default:
			break;
		}
		// Set after the switch so that later calls to the Add_*_Abbility methods, from buttons,
		// play their sound.
		is_Load_Shop_audio = true;
	}
	
	/// <summary>
	/// Compares the viewed character with the active one; e.g. viewing 2 while 1 is active enables
	/// the select button with sprite 1, and viewing 1 disables it with sprite 0.
	/// </summary>
	private void Set_Character_Select ()
	{
		if ( number_Character != number_Character_Selected )
		{
			button_Character_Select.enabled = true;
			image_Character_Select.sprite = sprite_Character_Select[1];
		}
		else 
		{
			button_Character_Select.enabled = false;
			image_Character_Select.sprite = sprite_Character_Select[0];
		}
	}
	
	/// <summary>
	/// Makes the viewed character the active one and writes only CHARACTER_SELECT right away;
	/// purchased levels and totals stay unsaved until SaveGame.
	/// </summary>
	public void Add_Button_Character_Select ()
	{
		number_Character_Selected = number_Character;
		button_Character_Select.enabled = false;
		image_Character_Select.sprite = sprite_Character_Select[0];
		
		PlayerPrefs.SetInt("CHARACTER_SELECT",number_Character_Selected);
		PlayerPrefs.Save ();
		
		// Clip 2 is the selection sound; Stop before Play restarts it if it is still playing.
		audi.clip = audio_Clip[2];
		audi.Stop ();
		audi.Play ();
		 
	}
	
	
	// Load player Chatacter
	private void Load_Player_Charater()
	{
		// Each branch reads the same eight levels under a different key prefix; a value outside 1
		// to 3 leaves the previous levels in place.
		switch (number_Character)
		{
			case 1:
				current_Health_Level = PlayerPrefs.GetInt("GOKU_HEALTH");
				current_Mana_Level = PlayerPrefs.GetInt("GOKU_MANA");
				current_Dame_Level = PlayerPrefs.GetInt("GOKU_DAME");
				current_Skill_1_Level = PlayerPrefs.GetInt("GOKU_SKILL_1");
				current_Skill_2_Level = PlayerPrefs.GetInt("GOKU_SKILL_2");
				current_Skill_3_Level = PlayerPrefs.GetInt("GOKU_SKILL_3");
				current_Combo_Level = PlayerPrefs.GetInt("GOKU_COMBO");
				current_Saiya_Level = PlayerPrefs.GetInt("GOKU_SAIYA_LEVEL");
				break;
			
			case 2:
				current_Health_Level = PlayerPrefs.GetInt("VEGITA_HEALTH");
				current_Mana_Level = PlayerPrefs.GetInt("VEGITA_MANA");
				current_Dame_Level = PlayerPrefs.GetInt("VEGITA_DAME");
				current_Skill_1_Level = PlayerPrefs.GetInt("VEGITA_SKILL_1");
				current_Skill_2_Level = PlayerPrefs.GetInt("VEGITA_SKILL_2");
				current_Skill_3_Level = PlayerPrefs.GetInt("VEGITA_SKILL_3");
				current_Combo_Level = PlayerPrefs.GetInt("VEGITA_COMBO");
				current_Saiya_Level = PlayerPrefs.GetInt("VEGITA_SAIYA_LEVEL");
				break;
			
			case 3:
				current_Health_Level = PlayerPrefs.GetInt("TRUNKS_HEALTH");
				current_Mana_Level = PlayerPrefs.GetInt("TRUNKS_MANA");
				current_Dame_Level = PlayerPrefs.GetInt("TRUNKS_DAME");
				current_Skill_1_Level = PlayerPrefs.GetInt("TRUNKS_SKILL_1");
				current_Skill_2_Level = PlayerPrefs.GetInt("TRUNKS_SKILL_2");
				current_Skill_3_Level = PlayerPrefs.GetInt("TRUNKS_SKILL_3");
				current_Combo_Level = PlayerPrefs.GetInt("TRUNKS_COMBO");
				current_Saiya_Level = PlayerPrefs.GetInt("TRUNKS_SAIYA_LEVEL");
				break;
			
			default:
				break;
		}
		
		// Get Point and Ball
		total_Ball_Value = PlayerPrefs.GetInt("TOTAL_BALL");
		// Totals are reloaded on every character switch, which also restores any balance spent
		// since the last save.
		total_Ball.text = string.Empty + total_Ball_Value;
		
		total_Point_Value = PlayerPrefs.GetInt("TOTAL_POINT");
		total_Point.text = string.Empty + total_Point_Value;
		
	}
	
	// Start setup Ability
	private void Start_SetUp_Ability()
	{
		AddLevel_Health();
		AddLevel_Mana();
		AddLevel_Dame();
		
		AddLevel_Skill_1();
		AddLevel_Skill_2();
		AddLevel_Skill_3();
		
		AddLevel_Combo();
		AddLevel_Saiya();
		
		
		Check_UnLockButton_TotalGold();
		Check_UnLockButton_Tota_Point();
	}
	
	
	
	// Increase Ability
	private void AddLevel_Health()
	{
		increase_Skill_Text[0].text = string.Empty + (700 + current_Health_Level*30);
		need_Point_Value[0] = 1;
		current_Level_Ability_Text[0].text = "Level: " + current_Health_Level;
	}
	private void AddLevel_Mana()
	{
		// Grows by 5 per level, e.g. level 4 gives 100 + 4*5 = 120.
		increase_Skill_Text[1].text = string.Empty + (100 + current_Mana_Level*5);
		need_Point_Value[1] = 1;
		current_Level_Ability_Text[1].text = "Level: " + current_Mana_Level;
	}
	private void AddLevel_Dame()
	{
		// Grows by 2 per level, e.g. level 10 gives 30 + 10*2 = 50.
		increase_Skill_Text[2].text = string.Empty + (30 + current_Dame_Level*2);
		need_Point_Value[2] = 1;
		current_Level_Ability_Text[2].text = "Level: " + current_Dame_Level;
	}
	
	
	// Increase Skill
	private void AddLevel_Skill_1()
	{
		switch ( current_Skill_1_Level )
		{
		
		case 1:
			need_Ball_Text[0].text = "1000";
			need_Ball_Value[0] = 1000;
			
			Skill_1_Image[0].enabled = true;
			Skill_1_Image[1].enabled = false;
			Skill_1_Image[2].enabled = false;
			Skill_1_Image[3].enabled = false;
			Skill_1_Image[4].enabled = false;
			Skill_1_Image[5].enabled = false;
			break;
		case 2:
			need_Ball_Text[0].text = "2000";
			need_Ball_Value[0] = 2000;
			
			Skill_1_Image[0].enabled = true;
			Skill_1_Image[1].enabled = true;
			Skill_1_Image[2].enabled = false;
			Skill_1_Image[3].enabled = false;
			Skill_1_Image[4].enabled = false;
			Skill_1_Image[5].enabled = false;
			break;
		case 3:
			need_Ball_Text[0].text = "3000";
			need_Ball_Value[0] = 3000;
			
			Skill_1_Image[0].enabled = true;
			Skill_1_Image[1].enabled = true;
			Skill_1_Image[2].enabled = true;
			Skill_1_Image[3].enabled = false;
			Skill_1_Image[4].enabled = false;
			Skill_1_Image[5].enabled = false;
			break;
		case 4:
			need_Ball_Text[0].text = "4000";
			need_Ball_Value[0] = 4000;
			
			Skill_1_Image[0].enabled = true;
			Skill_1_Image[1].enabled = true;
			Skill_1_Image[2].enabled = true;
			Skill_1_Image[3].enabled = true;
			Skill_1_Image[4].enabled = false;
			Skill_1_Image[5].enabled = false;
			break;
		case 5:
			need_Ball_Text[0].text = "5000";
			need_Ball_Value[0] = 5000;
			
			Skill_1_Image[0].enabled = true;
			Skill_1_Image[1].enabled = true;
			Skill_1_Image[2].enabled = true;
			Skill_1_Image[3].enabled = true;
			Skill_1_Image[4].enabled = true;
			Skill_1_Image[5].enabled = false;
			break;
		case 6:
			need_Ball_Text[0].text = "Max";
			// This large cost keeps the maxed row locked, because the lock pass disables its
			// button whenever the balance is below the cost.
			need_Ball_Value[0] = 99999999;
			Skill_1_Image[0].enabled = true;
			Skill_1_Image[1].enabled = true;
			Skill_1_Image[2].enabled = true;
			Skill_1_Image[3].enabled = true;
			Skill_1_Image[4].enabled = true;
			Skill_1_Image[5].enabled = true;
			break;
		default:
			break;
		}
	}
	/// <summary>
	/// Level 0 costs 500; levels 1 to 5 cost (level + 1) * 1000, e.g. level 2 costs 3000. Level 6
	/// is the maximum.
	/// </summary>
	private void AddLevel_Skill_2()
	{
		switch ( current_Skill_2_Level )
		{
		case 0:
			need_Ball_Text[1].text = "500";
			need_Ball_Value[1] = 500;
			
			Skill_2_Image[0].enabled = false;
			Skill_2_Image[1].enabled = false;
			Skill_2_Image[2].enabled = false;
			Skill_2_Image[3].enabled = false;
			Skill_2_Image[4].enabled = false;
			Skill_2_Image[5].enabled = false;
			break;
		case 1:
			need_Ball_Text[1].text = "2000";
			need_Ball_Value[1] = 2000;
			Skill_2_Image[0].enabled = true;
			Skill_2_Image[1].enabled = false;
			Skill_2_Image[2].enabled = false;
			Skill_2_Image[3].enabled = false;
			Skill_2_Image[4].enabled = false;
			Skill_2_Image[5].enabled = false;
			break;
		case 2:
			need_Ball_Text[1].text = "3000";
			need_Ball_Value[1] = 3000;
			Skill_2_Image[0].enabled = true;
			Skill_2_Image[1].enabled = true;
			Skill_2_Image[2].enabled = false;
			Skill_2_Image[3].enabled = false;
			Skill_2_Image[4].enabled = false;
			Skill_2_Image[5].enabled = false;
			break;
		case 3:
			need_Ball_Text[1].text = "4000";
			need_Ball_Value[1] = 4000;
			Skill_2_Image[0].enabled = true;
			Skill_2_Image[1].enabled = true;
			Skill_2_Image[2].enabled = true;
			Skill_2_Image[3].enabled = false;
			Skill_2_Image[4].enabled = false;
			Skill_2_Image[5].enabled = false;
			break;
		case 4:
			need_Ball_Text[1].text = "5000";
			need_Ball_Value[1] = 5000;
			Skill_2_Image[0].enabled = true;
			Skill_2_Image[1].enabled = true;
			Skill_2_Image[2].enabled = true;
			Skill_2_Image[3].enabled = true;
			Skill_2_Image[4].enabled = false;
			Skill_2_Image[5].enabled = false;
			break;
		case 5:
			need_Ball_Text[1].text = "6000";
			need_Ball_Value[1] = 6000;
			Skill_2_Image[0].enabled = true;
			Skill_2_Image[1].enabled = true;
			Skill_2_Image[2].enabled = true;
			Skill_2_Image[3].enabled = true;
			Skill_2_Image[4].enabled = true;
			Skill_2_Image[5].enabled = false;
			break;
		
		case 6:
			need_Ball_Text[1].text = "Max";
			need_Ball_Value[1] = 99999999;
			Skill_2_Image[0].enabled = true;
			Skill_2_Image[1].enabled = true;
			Skill_2_Image[2].enabled = true;
			Skill_2_Image[3].enabled = true;
			Skill_2_Image[4].enabled = true;
			Skill_2_Image[5].enabled = true;
			break;
		default:
			break;
		}
	}
	/// <summary>
	/// Level 0 costs 1000; levels 1 to 5 cost (level + 2) * 1000, e.g. level 3 costs 5000. Level 6
	/// is the maximum.
	/// </summary>
	private void AddLevel_Skill_3()
	{
		switch ( current_Skill_3_Level )
		{
		case 0:
			need_Ball_Text[2].text = "1000";
			need_Ball_Value[2] = 1000;
			Skill_3_Image[0].enabled = false;
			Skill_3_Image[1].enabled = false;
			Skill_3_Image[2].enabled = false;
			Skill_3_Image[3].enabled = false;
			Skill_3_Image[4].enabled = false;
			Skill_3_Image[5].enabled = false;
			break;
		case 1:
			need_Ball_Text[2].text = "3000";
			need_Ball_Value[2] = 3000;
			Skill_3_Image[0].enabled = true;
			Skill_3_Image[1].enabled = false;
			Skill_3_Image[2].enabled = false;
			Skill_3_Image[3].enabled = false;
			Skill_3_Image[4].enabled = false;
			Skill_3_Image[5].enabled = false;
			break;
		case 2:
			need_Ball_Text[2].text = "4000";
			need_Ball_Value[2] = 4000;
			Skill_3_Image[0].enabled = true;
			Skill_3_Image[1].enabled = true;
			Skill_3_Image[2].enabled = false;
			Skill_3_Image[3].enabled = false;
			Skill_3_Image[4].enabled = false;
			Skill_3_Image[5].enabled = false;
			break;
		case 3:
			need_Ball_Text[2].text = "5000";
			need_Ball_Value[2] = 5000;
			Skill_3_Image[0].enabled = true;
			Skill_3_Image[1].enabled = true;
			Skill_3_Image[2].enabled = true;
			Skill_3_Image[3].enabled = false;
			Skill_3_Image[4].enabled = false;
			Skill_3_Image[5].enabled = false;
			break;
		case 4:
			need_Ball_Text[2].text = "6000";
			need_Ball_Value[2] = 6000;
			Skill_3_Image[0].enabled = true;
			Skill_3_Image[1].enabled = true;
			Skill_3_Image[2].enabled = true;
			Skill_3_Image[3].enabled = true;
			Skill_3_Image[4].enabled = false;
			Skill_3_Image[5].enabled = false;
			break;
		case 5:
			need_Ball_Text[2].text = "7000";
			need_Ball_Value[2] = 7000;
			Skill_3_Image[0].enabled = true;
			Skill_3_Image[1].enabled = true;
			Skill_3_Image[2].enabled = true;
			Skill_3_Image[3].enabled = true;
			Skill_3_Image[4].enabled = true;
			Skill_3_Image[5].enabled = false;
			break;
		case 6:
			need_Ball_Text[2].text = "Max";
			need_Ball_Value[2] = 99999999;
			Skill_3_Image[0].enabled = true;
			Skill_3_Image[1].enabled = true;
			Skill_3_Image[2].enabled = true;
			Skill_3_Image[3].enabled = true;
			Skill_3_Image[4].enabled = true;
			Skill_3_Image[5].enabled = true;
			break;
		default:
			break;
		}
	}
	/// <summary>
	/// Paid in points, not balls. Levels 1 to 5 cost 25 * (level + 1), e.g. level 4 costs 125
	/// points; level 6 is Max. The cost shares need_Point_Value with the three flat-cost ability
	/// rows, at index 3.
	/// </summary>
	private void AddLevel_Combo()
	{
		switch ( current_Combo_Level )
		{
		case 1:
			need_Point_Text.text = "50";
			need_Point_Value[3] = 50;
			Combo_Image[0].enabled = true;
			Combo_Image[1].enabled = false;
			Combo_Image[2].enabled = false;
			Combo_Image[3].enabled = false;
			Combo_Image[4].enabled = false;
			Combo_Image[5].enabled = false;
			break;
		case 2:
			need_Point_Text.text = "75";
			need_Point_Value[3] = 75;
			Combo_Image[0].enabled = true;
			Combo_Image[1].enabled = true;
			Combo_Image[2].enabled = false;
			Combo_Image[3].enabled = false;
			Combo_Image[4].enabled = false;
			Combo_Image[5].enabled = false;
			break;
		case 3:
			need_Point_Text.text = "100";
			need_Point_Value[3] = 100;
			Combo_Image[0].enabled = true;
			Combo_Image[1].enabled = true;
			Combo_Image[2].enabled = true;
			Combo_Image[3].enabled = false;
			Combo_Image[4].enabled = false;
			Combo_Image[5].enabled = false;
			break;
		case 4:
			need_Point_Text.text = "125";
			need_Point_Value[3] = 125;
			Combo_Image[0].enabled = true;
			Combo_Image[1].enabled = true;
			Combo_Image[2].enabled = true;
			Combo_Image[3].enabled = true;
			Combo_Image[4].enabled = false;
			Combo_Image[5].enabled = false;
			break;
		case 5:
			need_Point_Text.text = "150";
			need_Point_Value[3] = 150;
			Combo_Image[0].enabled = true;
			Combo_Image[1].enabled = true;
			Combo_Image[2].enabled = true;
			Combo_Image[3].enabled = true;
			Combo_Image[4].enabled = true;
			Combo_Image[5].enabled = false;
			break;
		case 6:
			need_Point_Text.text = "Max";
			need_Point_Value[3] = 99999999;
			Combo_Image[0].enabled = true;
			Combo_Image[1].enabled = true;
			Combo_Image[2].enabled = true;
			Combo_Image[3].enabled = true;
			Combo_Image[4].enabled = true;
			Combo_Image[5].enabled = true;
			break;
		default:
			break;
		}
	}
	/// <summary>
	/// Levels 0 to 4 set the form label, the next ball cost, three bonus texts and the icon taken
	/// from the current character's array at the same index as the level. Costs run 1000, 4000,
	/// 8000 and 14000, and level 4 is the maximum.
	/// </summary>
	private void AddLevel_Saiya()
	{
		switch ( current_Saiya_Level )
		{
		case 0:
			increase_Skill_Text[3].text = "Base";
			need_Ball_Text[3].text = "1000";
			need_Ball_Value[3] = 1000;
			saiyan_Ability_Text[0].text = "+0";
			saiyan_Ability_Text[1].text = "+0";
			saiyan_Ability_Text[2].text = "X1";
			switch (number_Character)
			{
				case 1:
					up_Saiyan_Image.sprite = sprite_Saiyan_Goku_Icon[0];
					break;
				case 2:
					up_Saiyan_Image.sprite = sprite_Saiyan_Vegita_Icon[0];
					break;
				case 3:
					up_Saiyan_Image.sprite = sprite_Saiyan_Trunks_Icon[0];
					break;
				default:
					break;
			}
			
			break;
		case 1:
			increase_Skill_Text[3].text = "SSJ1";
			need_Ball_Text[3].text = "4000";
			need_Ball_Value[3] = 4000;
			saiyan_Ability_Text[0].text = "+1000";
			saiyan_Ability_Text[1].text = "+200";
			saiyan_Ability_Text[2].text = "X2";
			
			switch (number_Character)
			{
				case 1:
					up_Saiyan_Image.sprite = sprite_Saiyan_Goku_Icon[1];
					break;
				case 2:
					up_Saiyan_Image.sprite = sprite_Saiyan_Vegita_Icon[1];
					break;
				case 3:
					up_Saiyan_Image.sprite = sprite_Saiyan_Trunks_Icon[1];
					break;
				default:
					break;
			}
			
			break;
		case 2:
			increase_Skill_Text[3].text = "SSJ2";
			need_Ball_Text[3].text = "8000";
			need_Ball_Value[3] = 8000;
			saiyan_Ability_Text[0].text = "+2500";
			saiyan_Ability_Text[1].text = "+350";
			saiyan_Ability_Text[2].text = "X3";
			
			switch (number_Character)
			{
				case 1:
					up_Saiyan_Image.sprite = sprite_Saiyan_Goku_Icon[2];
					break;
				case 2:
					up_Saiyan_Image.sprite = sprite_Saiyan_Vegita_Icon[2];
					break;
				case 3:
					up_Saiyan_Image.sprite = sprite_Saiyan_Trunks_Icon[2];
					break;
				default:
					break;
			}
			
			break;
		case 3:
			increase_Skill_Text[3].text = "SSJ3";
			need_Ball_Text[3].text = "14000";
			need_Ball_Value[3] = 14000;
			saiyan_Ability_Text[0].text = "+4000";
			saiyan_Ability_Text[1].text = "+500";
			saiyan_Ability_Text[2].text = "X4";
			
			switch (number_Character)
			{
				case 1:
					up_Saiyan_Image.sprite = sprite_Saiyan_Goku_Icon[3];
					break;
				case 2:
					up_Saiyan_Image.sprite = sprite_Saiyan_Vegita_Icon[3];
					break;
				case 3:
					up_Saiyan_Image.sprite = sprite_Saiyan_Trunks_Icon[3];
					break;
				default:
					break;
			}
			
			break;
		case 4:
			increase_Skill_Text[3].text = "SSJ4";
			need_Ball_Text[3].text = "Max";
			need_Ball_Value[3] = 99999999;
			saiyan_Ability_Text[0].text = "+7000";
			saiyan_Ability_Text[1].text = "+800";
			saiyan_Ability_Text[2].text = "X5";
			
			switch (number_Character)
			{
				case 1:
					up_Saiyan_Image.sprite = sprite_Saiyan_Goku_Icon[4];
					break;
				case 2:
					up_Saiyan_Image.sprite = sprite_Saiyan_Vegita_Icon[4];
					break;
				case 3:
					up_Saiyan_Image.sprite = sprite_Saiyan_Trunks_Icon[4];
					break;
				default:
					break;
			}
			
			break;
		default:
			break;
		}
	}
	
	
	
	// Click Ability
	public void Health()
	{
		total_Point_Value = total_Point_Value - need_Point_Value[0];
		total_Point.text = string.Empty + total_Point_Value;
		current_Health_Level = current_Health_Level + 1;
		
		// Redraws the row and refreshes the flat cost before the lock pass compares totals against
		// need_Point_Value.
		AddLevel_Health();
		Check_LockButton_Total_Point();
		
		// Reveals the save button; the new level is held only in memory until SaveGame runs.
		AddSaveGame ();
		// Clip 1 is the purchase sound.
		audi.clip = audio_Clip[1];
		audi.Stop ();
		audi.Play ();
	}
	public void Mana()
	{
		total_Point_Value = total_Point_Value - need_Point_Value[1];
		total_Point.text = string.Empty + total_Point_Value;
		current_Mana_Level = current_Mana_Level + 1;
		
		AddLevel_Mana();
		Check_LockButton_Total_Point();
	
		AddSaveGame ();
		audi.clip = audio_Clip[1];
		audi.Stop ();
		audi.Play ();
	}
	public void Dame()
	{
		total_Point_Value = total_Point_Value - need_Point_Value[2];
		total_Point.text = string.Empty + total_Point_Value;
		current_Dame_Level = current_Dame_Level + 1;
		
		AddLevel_Dame();
		Check_LockButton_Total_Point();
	
		AddSaveGame ();
		audi.clip = audio_Clip[1];
		audi.Stop ();
		audi.Play ();
	}
	
	
	// Click Skill
	public void Skill_1()
	{
		// Skill costs are read from need_Ball_Value before the level is raised, so the price paid
		// is the one shown on the button.
		total_Ball_Value = total_Ball_Value - need_Ball_Value[0];
		total_Ball.text = string.Empty + total_Ball_Value;
		current_Skill_1_Level = current_Skill_1_Level + 1;
		
		// Recomputes the next cost for the new level, e.g. from level 2 (paid 2000) to level 3,
		// whose next cost is 3000.
		AddLevel_Skill_1();
		Check_LockButton_TotalGold();
	
		AddSaveGame ();
		audi.clip = audio_Clip[1];
		audi.Stop ();
		audi.Play ();
	}
	public void Skill_2()
	{
		total_Ball_Value = total_Ball_Value - need_Ball_Value[1];
		total_Ball.text = string.Empty + total_Ball_Value;
		current_Skill_2_Level = current_Skill_2_Level + 1;
		
		AddLevel_Skill_2();
		Check_LockButton_TotalGold();
	
		AddSaveGame ();
		audi.clip = audio_Clip[1];
		audi.Stop ();
		audi.Play ();
	}
	public void Skill_3()
	{
		total_Ball_Value = total_Ball_Value - need_Ball_Value[2];
		total_Ball.text = string.Empty + total_Ball_Value;
		current_Skill_3_Level = current_Skill_3_Level + 1;
		
		AddLevel_Skill_3();
		Check_LockButton_TotalGold();
	
		AddSaveGame ();
		audi.clip = audio_Clip[1];
		audi.Stop ();
		audi.Play ();
	}
	
	
	
	// Click Combo and Saiya
	public void Com_Bo()
	{
		// Uses need_Point_Value[3], the rising Combo cost, rather than one of the flat ability
		// costs.
		total_Point_Value = total_Point_Value - need_Point_Value[3];
		total_Point.text = string.Empty + total_Point_Value;
		current_Combo_Level = current_Combo_Level + 1;
		
		AddLevel_Combo();
		Check_LockButton_Total_Point();
		
		AddSaveGame ();
		audi.clip = audio_Clip[1];
		audi.Stop ();
		audi.Play ();
	}
	/// <summary>
	/// Takes its cost from need_Ball_Value[3], so it is checked by the ball lock pass together with
	/// the three skills.
	/// </summary>
	public void Saiya_Level()
	{
		total_Ball_Value = total_Ball_Value - need_Ball_Value[3];
		total_Ball.text = string.Empty + total_Ball_Value;
		current_Saiya_Level = current_Saiya_Level + 1;
		
		AddLevel_Saiya();
		Check_LockButton_TotalGold();
		
		AddSaveGame ();
		audi.clip = audio_Clip[1];
		audi.Stop ();
		audi.Play ();
	}
	
	
	
	// Unlock save Game Button
	private void AddSaveGame()
	{
		saveGameButton.enabled = true;
		saveGameImage.sprite = unLockSave;
		save_Object.SetActive (true);
	}
	
	// Add Save Game
	public void SaveGame()
	{
		save_Object.SetActive (false);
		saveGameButton.enabled = false;
		saveGameImage.sprite = lockSave;
		
		// A number_Character outside 1 to 3 writes no levels, but the totals and CHARACTER_SELECT
		// below are still written.
		switch (number_Character)
		{
			case 1:
				PlayerPrefs.SetInt("GOKU_HEALTH",current_Health_Level);
				PlayerPrefs.SetInt("GOKU_MANA",current_Mana_Level);
				PlayerPrefs.SetInt("GOKU_DAME",current_Dame_Level);
				PlayerPrefs.SetInt("GOKU_SKILL_1",current_Skill_1_Level);
				PlayerPrefs.SetInt("GOKU_SKILL_2",current_Skill_2_Level);
				PlayerPrefs.SetInt("GOKU_SKILL_3",current_Skill_3_Level);
				PlayerPrefs.SetInt("GOKU_COMBO",current_Combo_Level);
				PlayerPrefs.SetInt("GOKU_SAIYA_LEVEL",current_Saiya_Level);
				break;
			
			case 2:
				PlayerPrefs.SetInt("VEGITA_HEALTH",current_Health_Level);
				PlayerPrefs.SetInt("VEGITA_MANA",current_Mana_Level);
				PlayerPrefs.SetInt("VEGITA_DAME",current_Dame_Level);
				PlayerPrefs.SetInt("VEGITA_SKILL_1",current_Skill_1_Level);
				PlayerPrefs.SetInt("VEGITA_SKILL_2",current_Skill_2_Level);
				PlayerPrefs.SetInt("VEGITA_SKILL_3",current_Skill_3_Level);
				PlayerPrefs.SetInt("VEGITA_COMBO",current_Combo_Level);
				PlayerPrefs.SetInt("VEGITA_SAIYA_LEVEL",current_Saiya_Level);
				break;
			
			case 3:
				PlayerPrefs.SetInt("TRUNKS_HEALTH",current_Health_Level);
				PlayerPrefs.SetInt("TRUNKS_MANA",current_Mana_Level);
				PlayerPrefs.SetInt("TRUNKS_DAME",current_Dame_Level);
				PlayerPrefs.SetInt("TRUNKS_SKILL_1",current_Skill_1_Level);
				PlayerPrefs.SetInt("TRUNKS_SKILL_2",current_Skill_2_Level);
				PlayerPrefs.SetInt("TRUNKS_SKILL_3",current_Skill_3_Level);
				PlayerPrefs.SetInt("TRUNKS_COMBO",current_Combo_Level);
				PlayerPrefs.SetInt("TRUNKS_SAIYA_LEVEL",current_Saiya_Level);
				break;
			
			default:
				break;
		}
		
		PlayerPrefs.SetInt("TOTAL_BALL",total_Ball_Value);
		PlayerPrefs.SetInt("TOTAL_POINT",total_Point_Value);
		
		number_Character_Selected = number_Character;
		button_Character_Select.enabled = false;
		image_Character_Select.sprite = sprite_Character_Select[0];
		
		PlayerPrefs.SetInt("CHARACTER_SELECT",number_Character_Selected);
		PlayerPrefs.Save ();
		// Clip 0 is the save sound.
		audi.clip = audio_Clip[0];
		audi.Stop ();
		audi.Play ();
	}
	
	// Check and Add Tota gold in skill
	void Check_LockButton_TotalGold()
	{
		for (int a=0; a<4; a++)
		{
			if ( total_Ball_Value < need_Ball_Value[a])
			{
				increase_Skill_Button[a].enabled = false ;
				increase_Skill_Image[a].sprite = lockSprite;
			}
		}
	}
	/// <summary>
	/// Only enables: a row whose cost is at or below the ball total gets its button on and the
	/// unlock sprite. With 3000 balls and costs 1000, 2000, 4000 and 1000, rows 0, 1 and 3 unlock.
	/// </summary>
	void Check_UnLockButton_TotalGold()
	{
		for (int a=0; a<4; a++)
		{
			if ( total_Ball_Value >= need_Ball_Value[a])
			{
				increase_Skill_Button[a].enabled = true ;
				increase_Skill_Image[a].sprite = unLockSprite;
			}
		}
	}
	
	
	
	// Check and Add  Tota Point
	void Check_LockButton_Total_Point()
	{
		for (int a=0; a<4; a++)
		{
			if ( total_Point_Value < need_Point_Value[a] )
			{
				increase_Ability_Button[a].enabled = false ;
				increase_Ability_Image[a].sprite = lockSprite;
			}
		}
	}
	
	/// <summary>
	/// Point counterpart of the ball unlock pass, over need_Point_Value 0 to 3.
	/// </summary>
	void Check_UnLockButton_Tota_Point()
	{
		for (int a=0; a<4; a++)
		{
			if ( total_Point_Value >= need_Point_Value[a] )
			{
				increase_Ability_Button[a].enabled = true ;
				increase_Ability_Image[a].sprite = unLockSprite;
			}
		}
	}
	
	
	// Add Character Load
	public void Add_Goku_Abbility()
	{
		number_Character = 1;
		Load_Player_Charater ();
		Start_SetUp_Ability ();
		
		selec_Character_Button[0].enabled = false;
		selec_Character_Button[1].enabled = true;
		selec_Character_Button[2].enabled = true;
		
		// Each slot uses a pair of sprites: slot 0 uses 0 when shown and 1 when not, slot 1 uses 2
		// or 3, and slot 2 uses 4 or 5.
		selec_Character_Image[0].sprite = character_Sprite_button[0];
		selec_Character_Image[1].sprite = character_Sprite_button[3];
		selec_Character_Image[2].sprite = character_Sprite_button[5];
		
		save_Object.SetActive (false);
		saveGameButton.enabled = false;
		saveGameImage.sprite = lockSave;
		
		Set_Character_Select ();
		// The lock passes run after Start_SetUp_Ability's unlock passes, so each button ends
		// enabled exactly when its cost is affordable.
		Check_LockButton_TotalGold ();
		Check_LockButton_Total_Point ();
		// Skipped only during Awake, while is_Load_Shop_audio is still false.
		if ( ! is_Load_Shop_audio)
			return;
		audi.clip = audio_Clip[2];
		audi.Stop ();
		audi.Play ();
	}
	/// <summary>
	/// Same steps for character 2; slot 1 shows its selected sprite 2 and its button is disabled.
	/// </summary>
	public void Add_Vegita_Abbility()
	{
		number_Character = 2;
		Load_Player_Charater ();
		Start_SetUp_Ability ();
		
		selec_Character_Button[0].enabled = true;
		selec_Character_Button[1].enabled = false;
		selec_Character_Button[2].enabled = true;
		
		selec_Character_Image[0].sprite = character_Sprite_button[1];
		selec_Character_Image[1].sprite = character_Sprite_button[2];
		selec_Character_Image[2].sprite = character_Sprite_button[5];
		
		save_Object.SetActive (false);
		saveGameButton.enabled = false;
		saveGameImage.sprite = lockSave;
		
		
		Set_Character_Select ();
		Check_LockButton_TotalGold ();
		Check_LockButton_Total_Point ();
		if ( ! is_Load_Shop_audio)
			return;
		audi.clip = audio_Clip[2];
		audi.Stop ();
		audi.Play ();
	}
	/// <summary>
	/// Same steps for character 3; slot 2 shows its selected sprite 4 and its button is disabled.
	/// </summary>
	public void Add_Futune_Trunks_Abbility()
	{
		number_Character = 3;
		Load_Player_Charater ();
		Start_SetUp_Ability ();
		
		selec_Character_Button[0].enabled = true;
		selec_Character_Button[1].enabled = true;
		selec_Character_Button[2].enabled = false;
		
		selec_Character_Image[0].sprite = character_Sprite_button[1];
		selec_Character_Image[1].sprite = character_Sprite_button[3];
		selec_Character_Image[2].sprite = character_Sprite_button[4];
		
		save_Object.SetActive (false);
		saveGameButton.enabled = false;
		saveGameImage.sprite = lockSave;
		
		
		Set_Character_Select ();
		Check_LockButton_TotalGold ();
		Check_LockButton_Total_Point ();
		if ( ! is_Load_Shop_audio)
			return;
		audi.clip = audio_Clip[2];
		audi.Stop ();
		audi.Play ();
	}
}
