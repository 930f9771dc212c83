/*
 * Registers six scenes with the engine in build order, and gives each one a builder that recreates
 * the objects and field wiring a scene file would hold. Each builder makes objects, adds the
 * script components and sets their public fields directly, then lets Game.Fill give blank named
 * objects to the fields still null. Buttons are bound to script methods, so a typed tap reaches
 * the script by button name. The names matter elsewhere: Game.Click finds buttons by name, and
 * clip keys switch hit boxes by child name. The Play and Z_Earn_Ball builders load controllers by
 * path, so Clips.Register must run before they do.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes, in build order, built in code from what the scripts look up and the fields they read,
/// as the scene files would hold them. Art is blank named placeholders.
/// </summary>
public static class Scenes
{
	public static void Register ()
	{
		// The order sets the build index: Menu is index 0, the scene Game.Boot loads.
		Engine.Add_Scene ("Menu", Menu);
		Engine.Add_Scene ("Level", Level);
		Engine.Add_Scene ("Play", Play);
		Engine.Add_Scene ("Shop", Shop);
		Engine.Add_Scene ("Buy_Ball", Buy_Ball);
		Engine.Add_Scene ("Z_Earn_Ball", Z_Earn_Ball);
	}

	/// <summary>
	/// Tagged MainCamera and set 10 units back at z -10, in front of the 2D plane at z 0.
	/// </summary>
	static GameObject Main_Camera ()
	{
		GameObject camera = Game.Make ("Main Camera", null, "MainCamera");
		camera.AddComponent<Camera> ();
		camera.transform.position = new Vector3 (0f, 0f, -10f);
		return camera;
	}

	/// <summary>
	/// Each call adds a new UIButton object, and each builder that needs scene-changing handlers
	/// calls this once.
	/// </summary>
	static UIButton Ui_Button ()
	{
		return Game.Add<UIButton> ("UIButton");
	}

	//-------------------------------- Menu
	static void Menu ()
	{
		GameObject camera = Main_Camera ();
		Game.Add<First_Log_Game> ("First_Log_Game");
		Canvas canvas = Game.Canvas ("Menu_Canvas", true);

		Camera_Music music = camera.AddComponent<Camera_Music> ();
		// musicImage is assigned before Fill, and Fill skips fields that are not null, so only the
		// other fields get blanks.
		music.musicImage = Game.Button ("OnMusic", canvas, music.OnMusic).GetComponent<Image> ();
		Game.Fill (music, canvas);

		UIButton ui = Ui_Button ();
		// Every Menu button sits on the one enabled canvas, so all of them can be tapped at once.
		Game.Button ("Load_Level_Game", canvas, ui.Load_Level_Game);
		Game.Button ("Shop_Game", canvas, ui.Shop_Game);
		Game.Button ("Load_Buy_Shop", canvas, ui.Load_Buy_Shop);
		Game.Button ("Google", canvas, ui.Google);
		Game.Button ("FaceBook", canvas, ui.FaceBook);

		Z_Loadding loading = Game.Add<Z_Loadding> ("Z_Loadding");
		Game.Button ("OnClickButton", canvas, loading.OnClickButton);
		// Hidden, so it is neither visible nor tappable until something activates it.
		loading.levelLoadScene = Game.Hidden ("Loading_Screen");
	}

	//-------------------------------- Level
	static void Level ()
	{
		Main_Camera ();
		// One loading screen and one pair of sprites are shared by all 60 level buttons.
		GameObject loading = Game.Hidden ("Loading_Screen");
		Sprite unlock = Game.Sprite ("unLockSprite"), locked = Game.Sprite ("lockSprite");
		Canvas[] canvases = new Canvas[3];
		for (int c = 0; c < 3; c++)
			canvases[c] = Game.Canvas ("Level_Canvas_" + (c + 1), c == 0);
		for (int n = 1; n <= 60; n++) {
			// Integer division places 20 buttons on each canvas: level 20 gives (19)/20 = 0, level
			// 21 gives 1, and level 60 gives 59/20 = 2.
			Button button = Game.Button ("Level_" + n, canvases[(n - 1) / 20]);
			Game.Add<Text> ("Level_" + n + "_Text", button).text = "" + n;
			// The LevelController sits on the button's own object, and a tap calls its
			// OnClickButton.
			LevelController level = button.gameObject.AddComponent<LevelController> ();
			level.level = n;
			level.levelLoadScene = loading;
			level.unLockSprite = unlock;
			level.lockSprite = locked;
			button.onClick.AddListener (level.OnClickButton);
		}
		Next_Back_Level_Canvas pages = Game.Add<Next_Back_Level_Canvas> ("Next_Back_Level_Canvas");
		pages.first_Canvas = canvases[0];
		pages.secon_Canvas = canvases[1];
		pages.thir_Canvas = canvases[2];
		// Each page button lives on the canvas it leaves, so it can be tapped only while that
		// page's canvas is enabled.
		Game.Button ("Next_Canvas_Level_1", canvases[0], pages.Next_Canvas_Level_1);
		Game.Button ("Next_Canvas_Level_2", canvases[1], pages.Next_Canvas_Level_2);
		Game.Button ("Back_Canvas_Level_2", canvases[1], pages.Back_Canvas_Level_2);
		Game.Button ("Back_Canvas_Level_3", canvases[2], pages.Back_Canvas_Level_3);
		// This button has no canvas parent, so it can be tapped on every page.
		Game.Button ("ReturnHome", null, Ui_Button ().ReturnHome);
	}

	//-------------------------------- Play
	static void Play ()
	{
		Main_Camera ();
		UIButton ui = Ui_Button ();

		// The canvases; only the fight's own starts enabled.
		Canvas ui_Canvas = Game.Canvas ("uiCanvas", true);
		// Three of the four canvases start disabled, so none of their buttons can be tapped until
		// GameController enables a canvas.
		Canvas pause_Canvas = Game.Canvas ("pauseConvas", false);
		Canvas over_Canvas = Game.Canvas ("gameoverCanvas", false);
		Canvas complete_Canvas = Game.Canvas ("levelCompoleteCanvas", false);

		GameObject control = Game.Make ("GameController", null, "GameController");
		control.AddComponent<AudioSource> ();
		Show_Inter_Ads ads = control.AddComponent<Show_Inter_Ads> ();
		GameController game = control.AddComponent<GameController> ();
		game.uiCanvas = ui_Canvas;
		game.pauseConvas = pause_Canvas;
		game.gameoverCanvas = over_Canvas;
		game.levelCompoleteCanvas = complete_Canvas;
		game.slider_Boss_Health = Game.Add<Slider> ("slider_Boss_Health", ui_Canvas);
		// Index 0 of each array is on the game-over canvas and index 1 on the level-complete
		// canvas; X_2_Ball later shares index 1 of the ball texts.
		game.total_Point_Dame_Text = new Text[] { Game.Add<Text> ("total_Point_Lost", over_Canvas), Game.Add<Text> ("total_Point_Win", complete_Canvas) };
		game.total_Ball_Text = new Text[] { Game.Add<Text> ("total_Ball_Lost", over_Canvas), Game.Add<Text> ("total_Ball_Win", complete_Canvas) };
		game.earn_Point_Dame_Text = Game.Add<Text> ("earn_Point", complete_Canvas);
		game.earn_Ball_Text = Game.Add<Text> ("earn_Ball", complete_Canvas);
		game.bouns_Ball_Text = Game.Add<Text> ("bouns_Ball", complete_Canvas);
		game.thisBackGround = Game.Add<SpriteRenderer> ("BackGround");
		// Fill runs after the direct assignments, so it fills only what is still null: two audio
		// clips, three background sprites and any other blank-able field. It places them under the
		// GameController object.
		Game.Fill (game, game, "audioClips", 2, "backGround", 3);
		game.bossGameObject = new GameObject[28];
		// Each boss gets its index, which Boss_Prefab uses to vary the skill timer and attack
		// pattern.
		for (int i = 0; i < 28; i++)
			game.bossGameObject[i] = Boss_Prefab (i);

		Effect_Controller effects = Game.Add<Effect_Controller> ("Effect_Combo", null, "Effect_Combo_Tag");
		effects.effect_Object = new GameObject[4];
		effects.effect_Ani = new Animator[4];
		for (int i = 0; i < 4; i++) {
			// Four hidden effect objects under the Effect_Combo_Tag object, each with its own
			// Effect animator.
			effects.effect_Object[i] = Game.Hidden ("Effect_" + i, effects);
			effects.effect_Ani[i] = Animated (effects.effect_Object[i], Clips.Effect ());
		}

		PlayerController hero = Hero ();

		// The fight's buttons.
		Game.Hold_Button ("Left", ui_Canvas, hero.Down_Move_Left, hero.Up_Move_Left);
		Game.Hold_Button ("Right", ui_Canvas, hero.Down_Move_Right, hero.Up_Move_Right);
		Game.Button ("Attack_Combo_Player", ui_Canvas, hero.Attack_Combo_Player);
		hero.dash_Image = Game.Add<Image> ("dash_Image", Game.Button ("Dash_Player", ui_Canvas, hero.Dash_Player));
		Game.Button ("Defen_Player", ui_Canvas, hero.Defen_Player);
		hero.skill_1_Image = Game.Add<Image> ("skill_1_Image", Game.Button ("Skill_1", ui_Canvas, hero.Skill_1));
		hero.skill_2_3_Button = new Button[] { Game.Button ("Skill_2", ui_Canvas, hero.Skill_2), Game.Button ("Skill_3", ui_Canvas, hero.Skill_3) };
		hero.skill_2_3_Image = new Image[2];
		for (int i = 0; i < 2; i++) {
			// Skill_2 and Skill_3 start with both the button and its image disabled, so neither
			// can be tapped or shown until a script enables them.
			hero.skill_2_3_Button[i].enabled = false;
			hero.skill_2_3_Image[i] = hero.skill_2_3_Button[i].GetComponent<Image> ();
			hero.skill_2_3_Image[i].enabled = false;
		}
		// These icons are children of the disabled buttons. Visibility checks only activity and
		// canvases, so the icons still appear in Show.
		hero.skill_2_Image = Game.Add<Image> ("skill_2_Image", hero.skill_2_3_Button[0]);
		hero.skill_3_Image = Game.Add<Image> ("skill_3_Image", hero.skill_2_3_Button[1]);
		Button combo = Game.Button ("Add_Spect_Combo_Player_Boss", ui_Canvas, hero.Add_Spect_Combo_Player_Boss);
		hero.spect_Combo_Image = Game.Add<Image> ("spect_Combo_Image", combo);
		// The special-combo image starts at zero fill.
		hero.spect_Combo_Image.fillAmount = 0f;
		hero.spect_Combo_Aura = Animated (Game.Make ("spect_Combo_Aura", combo.transform), Clips.Effect ());
		hero.saiyan_Button = Game.Button ("Saiyan_Power_Level_Up", ui_Canvas, hero.Saiyan_Power_Level_Up);
		// The Saiyan button starts disabled, so it cannot be tapped until a script enables it.
		hero.saiyan_Button.enabled = false;
		hero.saiyan_Image = hero.saiyan_Button.GetComponent<Image> ();
		hero.text_Time_Skill_For_Active = new Text[5];
		// The text at index i belongs to cooldowns[i]: 0 is Skill_1 and 4 is Spect_Combo. All five
		// start disabled, so Show leaves them out.
		string[] cooldowns = { "Skill_1", "Skill_2", "Skill_3", "Dash", "Spect_Combo" };
		for (int i = 0; i < 5; i++) {
			hero.text_Time_Skill_For_Active[i] = Game.Add<Text> ("time_" + cooldowns[i], ui_Canvas);
			hero.text_Time_Skill_For_Active[i].enabled = false;
		}
		hero.slider_Player_Health = Game.Add<Slider> ("slider_Player_Health", ui_Canvas);
		hero.slider_Player_mana = Game.Add<Slider> ("slider_Player_mana", ui_Canvas);
		hero.current_Dame_Text = Game.Add<Text> ("current_Dame", ui_Canvas);
		// Eight blank audio clips go into clip_Audi under the hero.
		Game.Fill (hero, hero, "clip_Audi", 8);
		Game.Button ("PauseGame", ui_Canvas, game.PauseGame);

		Game.Button ("ResumeGame", pause_Canvas, game.ResumeGame);
		foreach (Canvas canvas in new Canvas[] { pause_Canvas, over_Canvas, complete_Canvas }) {
			// The three end canvases each get buttons with the same names. Game.Click taps the
			// first one in scene order that is visible, which means it must sit on an enabled
			// canvas. A tap runs the scene change first, then OnDesTroy_Ads.
			Game.Button ("ReturnHome", canvas, ui.ReturnHome, game.OnDesTroy_Ads);
			Game.Button ("PlayAgain", canvas, ui.PlayAgain, game.OnDesTroy_Ads);
		}
		foreach (Canvas canvas in new Canvas[] { over_Canvas, complete_Canvas }) {
			Game.Button ("Load_Level_Game", canvas, ui.Load_Level_Game);
			Game.Button ("Shop_Game", canvas, ui.Shop_Game);
		}

		X_2_Ball double_Reward = Game.Add<X_2_Ball> ("X_2_Ball");
		double_Reward.gamecon = game;
		// The ShowAd button sits on the level-complete canvas, and totalGold_Text is the same Text
		// that GameController fills there.
		double_Reward.freeGold_Button = Game.Button ("ShowAd", complete_Canvas, () => double_Reward.ShowAd ());
		double_Reward.freeGold_Image = double_Reward.freeGold_Button.GetComponent<Image> ();
		double_Reward.totalGold_Text = game.total_Ball_Text[1];
		double_Reward.x2_Earn_Gold_Text = Game.Add<Text> ("x2_Earn_Ball", complete_Canvas);
	}

	static Animator Animated (GameObject go, RuntimeAnimatorController controller)
	{
		Animator animator = go.AddComponent<Animator> ();
		animator.runtimeAnimatorController = controller;
		return animator;
	}

	/// <summary>A body of the fight, tagged with its name for the hero: animator, sound and velocity.</summary>
	static GameObject Fighter (string fighter_Name, RuntimeAnimatorController controller)
	{
		// The tag equals the name, so the hero is tagged Player; Boss_Prefab replaces the tag with
		// Boss.
		GameObject go = Game.Make (fighter_Name, null, fighter_Name);
		Animated (go, controller);
		go.AddComponent<AudioSource> ();
		go.AddComponent<Rigidbody2D> ();
		return go;
	}

	/// <summary>The box that takes hits, with the animator of its hit flash.</summary>
	static GameObject Hurt_Box (GameObject owner, string box_Name, float width, RuntimeAnimatorController effect)
	{
		// A 3-high box, centred on its owner and parented to it, that carries the owner's
		// hit-flash animator.
		GameObject hurt = Game.Make (box_Name, owner.transform);
		Game.Box (hurt, 0f, 0f, width, 3f);
		Animated (hurt, effect);
		return hurt;
	}

	/// <summary>A hit box: an inactive child whose tag names the hit, switched on by a clip key.</summary>
	static void Hit_Box (Component owner, string tag, float x, float width, float height)
	{
		// The child is named after its tag, which is the name the clip Hit keys switch on. The tag
		// itself tells the receiving collider which hit it took.
		GameObject box = Game.Hidden (tag, owner);
		box.tag = tag;
		Game.Box (box, x, 0f, width, height);
	}

	/// <summary>The hero, facing right (a negative x scale) on the left of the arena, with its hurt box and hit boxes.</summary>
	static PlayerController Hero ()
	{
		// Loads the base fight controller registered by Clips.Register, so registration must come
		// first.
		GameObject go = Fighter ("Player", (RuntimeAnimatorController)Resources.Load ("Player_Animation/Z_Goku_Base/G_Base_Player_Controller"));
		go.transform.position = new Vector3 (-6f, -2.5f, 0f);
		go.transform.localScale = new Vector3 (-1f, 1f, 1f);
		PlayerController hero = go.AddComponent<PlayerController> ();
		// The hero fires six balls per skill; each boss gets three.
		hero.number_Ball_Skill = 6;
		hero.pos_Effect_Combo_1 = new Vector3[] { new Vector3 (1f, 0f), new Vector3 (1f, 0.5f), new Vector3 (1f, -1f) };
		hero.pos_Effect_Combo_2 = new Vector3[] { new Vector3 (1f, 0f), new Vector3 (1.5f, 1f) };
		hero.saiyan_Unlock_Image = Game.Sprite ("saiyan_Unlock_Image");
		// A hidden child that the Saiyan_Level_Up clip key switches on by this name.
		hero.saiyan_Object = Game.Hidden ("Saiyan_Aura", hero);

		// The collider script on the hurt box is wired back to the hero that owns it.
		Hurt_Box (go, "Player_Hurt_Box", 1f, Clips.Effect ()).AddComponent<Player_Collider_Controller> ().player_Control = hero;

		Hit_Box (hero, "Player_Attack", -1.2f, 1.6f, 2f);
		Hit_Box (hero, "Player_Attack_4", -1.2f, 1.6f, 2f);
		// The skill boxes span 10 units from a -5.5 offset, far wider than the 1.6 melee boxes.
		Hit_Box (hero, "Player_Skill_2", -5.5f, 10f, 1.5f);
		Hit_Box (hero, "Player_Skill_3", -5.5f, 10f, 1.5f);
		return hero;
	}

	/// <summary>
	/// One boss template, tagged Boss, held outside the scene. The 28 differ only in what the scripts
	/// read: the attack pattern, the skill timer and the reach.
	/// </summary>
	static GameObject Boss_Prefab (int index)
	{
		GameObject go = Fighter ("Boss_" + index, Clips.Boss ());
		go.tag = "Boss";
		Engine.Make_Prefab (go);
		Boss_Controller boss = go.AddComponent<Boss_Controller> ();
		boss.number_Ball_Skill = 3;
		// Must match the path under which Clips registered the boss ball prefab.
		boss.name_Ball_Skill_2 = Clips.Boss_Ball_Path;
		boss.distance_Attack = 2f;
		// Worked values: index 0 gives timer 6 and score 2, index 1 gives 7 and 3, and index 5
		// gives 8 and 3. The pair repeats every six bosses.
		boss.time_Resert_Skill = 6 + index % 3;
		boss.score_Attack = 2 + index % 2;
		Game.Fill (boss, boss, "clip_Audi_Boss", 6);

		// The boss hurt box is 1.5 wide, with the shield and flash clips of Boss_Hurt_Box.
		Hurt_Box (go, "Boss_Hurt_Box", 1.5f, Clips.Boss_Hurt_Box ()).AddComponent<Boss_Collider_Check> ().boss_Control = boss;

		// These child names match the hit keys in the Boss controller's attack and Skill_1 clips.
		Hit_Box (boss, "Boss_Nomar_Attack", -1.2f, 1.6f, 2f);
		Hit_Box (boss, "Boss_Skill_1", -1.5f, 2.5f, 2.5f);
		return go;
	}

	//-------------------------------- Shop
	static void Shop ()
	{
		Main_Camera ();
		Canvas canvas = Game.Canvas ("Shop_Canvas", true);
		Upgrades_Shop shop = Game.Add<Upgrades_Shop> ("Upgrades_Shop");
		shop.gameObject.AddComponent<AudioSource> ();
		// Button order fixes each index: 0 Health, 1 Mana, 2 Dame, 3 Com_Bo. Images keeps that
		// order for the matching images.
		shop.increase_Ability_Button = new Button[] {
			Game.Button ("Health", canvas, shop.Health), Game.Button ("Mana", canvas, shop.Mana),
			Game.Button ("Dame", canvas, shop.Dame), Game.Button ("Com_Bo", canvas, shop.Com_Bo) };
		shop.increase_Skill_Button = new Button[] {
			Game.Button ("Skill_1", canvas, shop.Skill_1), Game.Button ("Skill_2", canvas, shop.Skill_2),
			Game.Button ("Skill_3", canvas, shop.Skill_3), Game.Button ("Saiya_Level", canvas, shop.Saiya_Level) };
		shop.increase_Ability_Image = Images (shop.increase_Ability_Button);
		shop.increase_Skill_Image = Images (shop.increase_Skill_Button);
		shop.saveGameButton = Game.Button ("SaveGame", canvas, shop.SaveGame);
		shop.saveGameImage = shop.saveGameButton.GetComponent<Image> ();
		shop.save_Object = Game.Make ("save_Object", canvas.transform);
		shop.button_Character_Select = Game.Button ("Add_Button_Character_Select", canvas, shop.Add_Button_Character_Select);
		shop.image_Character_Select = shop.button_Character_Select.GetComponent<Image> ();
		shop.selec_Character_Button = new Button[] {
			Game.Button ("Add_Goku_Abbility", canvas, shop.Add_Goku_Abbility),
			Game.Button ("Add_Vegita_Abbility", canvas, shop.Add_Vegita_Abbility),
			Game.Button ("Add_Futune_Trunks_Abbility", canvas, shop.Add_Futune_Trunks_Abbility) };
		shop.selec_Character_Image = Images (shop.selec_Character_Button);
		// Fill pairs each array field with its length; the fields not listed here and not arrays
		// get single blanks under the canvas.
		Game.Fill (shop, canvas, "sprite_Character_Select", 2, "sprite_Saiyan_Goku_Icon", 5, "sprite_Saiyan_Vegita_Icon", 5,
			"sprite_Saiyan_Trunks_Icon", 5, "increase_Skill_Text", 4, "current_Level_Ability_Text", 3, "Skill_1_Image", 6,
			"Skill_2_Image", 6, "Skill_3_Image", 6, "Combo_Image", 6, "need_Ball_Text", 4, "saiyan_Ability_Text", 3,
			"audio_Clip", 3, "character_Sprite_button", 6);
		Game.Button ("ReturnHome", canvas, Ui_Button ().ReturnHome);
	}

	static Image[] Images (Button[] buttons)
	{
		// Game.Button always adds an Image, so every slot gets the image of the button at the same
		// index.
		Image[] images = new Image[buttons.Length];
		for (int i = 0; i < buttons.Length; i++)
			images[i] = buttons[i].GetComponent<Image> ();
		return images;
	}

	//-------------------------------- Buy_Ball
	static void Buy_Ball ()
	{
		Main_Camera ();
		Canvas canvas = Game.Canvas ("Buy_Ball_Canvas", true);
		Buy_Ball_Text exchange = Game.Add<Buy_Ball_Text> ("Buy_Ball_Text");
		exchange.total_Ball_Text = Game.Add<Text> ("total_Ball", canvas);
		exchange.total_Point_text = Game.Add<Text> ("total_Point", canvas);
		Game.Button ("Buy_10_Point", canvas, exchange.Buy_10_Point);
		Game.Button ("Buy_50_Point", canvas, exchange.Buy_50_Point);
		Game.Button ("Buy_100_Point", canvas, exchange.Buy_100_Point);

		In_App_Pun store = Game.Add<In_App_Pun> ("In_App_Pun");
		Game.Button ("Buy_3000_Ball", canvas, store.Buy_3000_Ball);
		Game.Button ("Buy_5500_Ball", canvas, store.Buy_5500_Ball);
		Game.Button ("Buy_13000_Ball", canvas, store.Buy_13000_Ball);
		Game.Button ("Buy_30000_Ball", canvas, store.Buy_30000_Ball);
		Game.Button ("Buy_85000_Ball", canvas, store.Buy_85000_Ball);
		Game.Button ("Shop_Game", canvas, store.Shop_Game);

		Show_Video_Ads video = Game.Add<Show_Video_Ads> ("Show_Video_Ads");
		video.freeGold_Button = Game.Button ("ShowAd", canvas, () => video.ShowAd ());
		// The ad button's own object is what the script holds as freeGold_Object.
		video.freeGold_Object = video.freeGold_Button.gameObject;

		UIButton ui = Ui_Button ();
		Game.Button ("ReturnHome", canvas, ui.ReturnHome);
		// This is the only button in these scenes that leads to the planet run.
		Game.Button ("Z_Planet_Exploy", canvas, ui.Z_Planet_Exploy);
	}

	//-------------------------------- Z_Earn_Ball
	static void Z_Earn_Ball ()
	{
		GameObject camera = Main_Camera ();
		// Only the run's own canvas starts enabled; the pause and game-over canvases stay off
		// until the runner script switches them.
		Canvas ui_Canvas = Game.Canvas ("ui_Canvas", true);
		Canvas pause_Canvas = Game.Canvas ("pause_Canvas", false);
		Canvas over_Canvas = Game.Canvas ("gameOver_Canvas", false);

		GameObject runner = Game.Make ("Player");
		runner.transform.position = new Vector3 (-5f, -0.35f, 0f);
		// Loads the runner base controller that Clips.Register stored under this path.
		Animated (runner, (RuntimeAnimatorController)Resources.Load ("Z_Ball/Z_Goku_Base/Z_Goku_Base_Controller"));
		runner.AddComponent<AudioSource> ();
		Z_PlayerController hero = runner.AddComponent<Z_PlayerController> ();
		hero.ui_Canvas = ui_Canvas;
		hero.pause_Canvas = pause_Canvas;
		hero.gameOver_Canvas = over_Canvas;
		hero.z_Ball_Text = Game.Add<Text> ("z_Ball", ui_Canvas);
		hero.power_Slider = Game.Add<Slider> ("power_Slider", ui_Canvas);
		hero.saiyan_Slider = Game.Add<Slider> ("saiyan_Slider", ui_Canvas);
		hero.ball_Earn_Text = Game.Add<Text> ("ball_Earn", over_Canvas);
		hero.ball_X2_Text = Game.Add<Text> ("ball_X2", over_Canvas);
		hero.ball_Total_Text = Game.Add<Text> ("ball_Total", over_Canvas);
		Game.Fill (hero, hero, "audi_Clip", 5);
		hero.show_Menu_Adss = Game.Add<Show_Menu_Ads> ("Show_Menu_Ads");
		// The camera script is given the runner's transform.
		camera.AddComponent<Z_Camera> ().player_Trans = runner.transform;

		GameObject planet_Object = Game.Make ("Planet");
		planet_Object.transform.position = new Vector3 (13.5f, -0.35f, 0f);
		Animated (planet_Object, Clips.Planet ());
		planet_Object.AddComponent<AudioSource> ();
		Z_Planets planet = planet_Object.AddComponent<Z_Planets> ();
		// The planet and the runner hold references to each other.
		planet.z_Con = hero;
		hero.planet_Scrips = planet;
		planet.planets_S = planet_Object.AddComponent<SpriteRenderer> ();
		// The Effect controller used here includes the "Mirror 1" to "Mirror 3" clips.
		planet.mirror_Ani = Animated (Game.Make ("Mirror", planet_Object.transform), Clips.Effect ());
		planet.effect = Game.Add<ParticleSystem> ("Planet_Effect");
		planet.effect_Trans = planet.effect.transform;
		planet.text_Ani = Animated (Game.Make ("Strike_Texts", ui_Canvas.transform), Clips.Effect ());
		// The two strike texts are children of the animated Strike_Texts object under the run
		// canvas.
		planet.phantram_Text = Game.Add<Text> ("phantram", planet.text_Ani);
		planet.pow_Text = Game.Add<Text> ("pow", planet.text_Ani);
		Game.Fill (planet, planet, "planets_Sprits", 19);

		for (int i = 0; i < 3; i++) {
			Z_Loop_BackGround tile = Game.Add<Z_Loop_BackGround> ("BackGround_" + i);
			// Three tiles sit at x 0, 18.5 and 37, at z 10 behind the play plane, and each holds
			// the runner's transform.
			tile.transform.position = new Vector3 (18.5f * i, 0f, 10f);
			tile.player_Object = runner.transform;
		}

		Game.Button ("On_Attack_Planets", ui_Canvas, hero.On_Attack_Planets);
		Game.Button ("Pause_Game", ui_Canvas, hero.Pause_Game);
		Game.Button ("Resume_Game", pause_Canvas, hero.Resume_Game);
		UIButton ui = Ui_Button ();
		foreach (Canvas canvas in new Canvas[] { pause_Canvas, over_Canvas }) {
			Game.Button ("ReturnHome", canvas, ui.ReturnHome, hero.OnDesTroy_Ads);
			Game.Button ("PlayAgain", canvas, ui.PlayAgain, hero.OnDesTroy_Ads);
		}
		Z_X2_Ball double_Reward = Game.Add<Z_X2_Ball> ("Z_X2_Ball");
		double_Reward.z_PlayerCon = hero;
		double_Reward.freeGold_Button = Game.Button ("ShowAd", over_Canvas, () => double_Reward.ShowAd ());
		double_Reward.freeGold_Image = double_Reward.freeGold_Button.GetComponent<Image> ();
		// The double-reward script writes to the same texts as the runner's game-over canvas.
		double_Reward.totalGold_Text = hero.ball_Total_Text;
		double_Reward.x2_Earn_Gold_Text = hero.ball_X2_Text;
	}
}
