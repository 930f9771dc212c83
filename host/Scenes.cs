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
		Engine.Add_Scene ("Menu", Menu);
		Engine.Add_Scene ("Level", Level);
		Engine.Add_Scene ("Play", Play);
		Engine.Add_Scene ("Shop", Shop);
		Engine.Add_Scene ("Buy_Ball", Buy_Ball);
		Engine.Add_Scene ("Z_Earn_Ball", Z_Earn_Ball);
	}

	static GameObject Main_Camera ()
	{
		GameObject camera = Game.Make ("Main Camera", null, "MainCamera");
		camera.AddComponent<Camera> ();
		camera.transform.position = new Vector3 (0f, 0f, -10f);
		return camera;
	}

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
		music.musicImage = Game.Button ("OnMusic", canvas, music.OnMusic).GetComponent<Image> ();
		Game.Fill (music, canvas);

		UIButton ui = Ui_Button ();
		Game.Button ("Load_Level_Game", canvas, ui.Load_Level_Game);
		Game.Button ("Shop_Game", canvas, ui.Shop_Game);
		Game.Button ("Load_Buy_Shop", canvas, ui.Load_Buy_Shop);
		Game.Button ("Google", canvas, ui.Google);
		Game.Button ("FaceBook", canvas, ui.FaceBook);

		Z_Loadding loading = Game.Add<Z_Loadding> ("Z_Loadding");
		Game.Button ("OnClickButton", canvas, loading.OnClickButton);
		loading.levelLoadScene = Game.Hidden ("Loading_Screen");
	}

	//-------------------------------- Level
	static void Level ()
	{
		Main_Camera ();
		GameObject loading = Game.Hidden ("Loading_Screen");
		Sprite unlock = Game.Sprite ("unLockSprite"), locked = Game.Sprite ("lockSprite");
		Canvas[] canvases = new Canvas[3];
		for (int c = 0; c < 3; c++)
			canvases[c] = Game.Canvas ("Level_Canvas_" + (c + 1), c == 0);
		for (int n = 1; n <= 60; n++) {
			Button button = Game.Button ("Level_" + n, canvases[(n - 1) / 20]);
			Game.Add<Text> ("Level_" + n + "_Text", button).text = "" + n;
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
		Game.Button ("Next_Canvas_Level_1", canvases[0], pages.Next_Canvas_Level_1);
		Game.Button ("Next_Canvas_Level_2", canvases[1], pages.Next_Canvas_Level_2);
		Game.Button ("Back_Canvas_Level_2", canvases[1], pages.Back_Canvas_Level_2);
		Game.Button ("Back_Canvas_Level_3", canvases[2], pages.Back_Canvas_Level_3);
		Game.Button ("ReturnHome", null, Ui_Button ().ReturnHome);
	}

	//-------------------------------- Play
	static void Play ()
	{
	}

	//-------------------------------- Shop
	static void Shop ()
	{
	}

	//-------------------------------- Buy_Ball
	static void Buy_Ball ()
	{
	}

	//-------------------------------- Z_Earn_Ball
	static void Z_Earn_Ball ()
	{
	}
}
