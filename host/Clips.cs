/*
 * Builds the animator controllers and ball prefabs that the scripts fetch, and registers them in
 * Resources under the paths the scripts pass to Resources.Load. Each controller is a list of
 * clips, and each clip holds timed keys. A key either calls a named method on the animated object
 * or switches a named child on or off. Register must run before any scene builder that loads these
 * paths. Hero and Runner make a fresh controller for each path, while the scene builders call
 * Boss, Boss_Hurt_Box, Effect and Planet directly.
 */
using UnityEngine;

/// <summary>
/// The animation clips that a scene's animator controllers would hold, and the assets the scripts
/// load by path. Every method that only the engine calls is fired by some clip key; attack clips
/// switch their hit box on for a moment so that hits land through the colliders.
/// </summary>
public static class Clips
{
	/// <summary>
	/// Each name yields one set of controllers, and its first character goes into the player
	/// controller path, so no name may be empty.
	/// </summary>
	static readonly string[] heroes = { "Goku", "Vegita", "Trunks" };

	/// <summary>Registers the ball prefabs and every animator controller that the scripts load by path.</summary>
	public static void Register ()
	{
		// The boss ball is registered under Boss_Ball_Path, and Scenes.Boss_Prefab gives that same
		// path to every boss as name_Ball_Skill_2, so the two must stay equal.
		Resources.Register ("Ball", Ball ("Ball", "Player_Skill_1"));
		Resources.Register (Boss_Ball_Path, Ball ("Boss_Ball", "Boss_Skill_2"));
		// Each name registers five fight controllers (base plus stages 1 to 4) and four runner
		// controllers (base plus stages 1 to 3), so three names give 27 controllers.
		for (int h = 0; h < heroes.Length; h++) {
			string letter = heroes[h].Substring (0, 1);
			// Worked path: a name Xyz at stage 2 gives
			// Player_Animation/Z_Xyz_SS2/X_2_Player_Controller, and its base gives
			// Player_Animation/Z_Xyz_Base/X_Base_Player_Controller.
			Register_Controller ("Player_Animation/Z_" + heroes[h] + "_Base/" + letter + "_Base_Player_Controller", Hero ());
			for (int stage = 1; stage <= 4; stage++)
				Register_Controller ("Player_Animation/Z_" + heroes[h] + "_SS" + stage + "/" + letter + "_" + stage + "_Player_Controller", Hero ());
			Register_Controller ("Z_Ball/Z_" + heroes[h] + "_Base/Z_" + heroes[h] + "_Base_Controller", Runner ());
			for (int stage = 1; stage <= 3; stage++)
				Register_Controller ("Z_Ball/Z_" + heroes[h] + "_SS" + stage + "/Z_" + heroes[h] + "_SS" + stage + "_Controller", Runner ());
		}
	}

	public const string Boss_Ball_Path = "Boss_Ball";

	static void Register_Controller (string path, RuntimeAnimatorController controller)
	{
		// Controller always builds with an empty name, so only controllers registered here carry a
		// name, which is their load path.
		controller.name = path;
		Resources.Register (path, controller);
	}

	/// <summary>A pooled ki ball: inactive until a skill places it; its tag names the hit.</summary>
	static GameObject Ball (string ball_Name, string tag)
	{
		// The tag is set through Game.Make; on contact it names which hit landed.
		GameObject ball = Game.Make (ball_Name, null, tag);
		ball.AddComponent<Ball_Skill_Controller> ();
		// A 0.6 by 0.6 box centred on the ball.
		Game.Box (ball, 0f, 0f, 0.6f, 0.6f);
		ball.SetActive (false);
		return ball;
	}

	//-------------------------------- keys
	static AnimationEvent Call (float time, string method)
	{
		// Fires the named method at the given number of seconds into the clip.
		return new AnimationEvent { time = time, functionName = method };
	}

	static AnimationEvent Switch (float time, string child, bool active)
	{
		// Carries no method name; it sets the active state of the child whose name is given.
		return new AnimationEvent { time = time, child = child, active = active };
	}

	/// <summary>A hit box switched on, then off three frames later.</summary>
	static AnimationEvent[] Hit (float time, string child)
	{
		// Example: Hit(0.15f, "Player_Attack") turns the child on at 0.15 s and off at 0.20 s.
		// Scenes.Hit_Box names each hit box child after its tag, so that is the name given here.
		return new AnimationEvent[] { Switch (time, child, true), Switch (time + 0.05f, child, false) };
	}

	static AnimationClip Clip (string clip_Name, float length, params AnimationEvent[] keys)
	{
		return new AnimationClip (clip_Name, length, keys);
	}

	/// <summary>
	/// Flattens single keys and key arrays into one array in the order given, not sorted by time; a
	/// part of any other type throws InvalidCastException at the cast.
	/// </summary>
	static AnimationEvent[] Join (params object[] parts)
	{
		System.Collections.Generic.List<AnimationEvent> keys = new System.Collections.Generic.List<AnimationEvent> ();
		foreach (object part in parts) {
			if (part is AnimationEvent key)
				keys.Add (key);
			else
				keys.AddRange ((AnimationEvent[])part);
		}
		return keys.ToArray ();
	}

	/// <summary>Clips that only show something and call nothing.</summary>
	static AnimationClip[] Plain (float length, params string[] names)
	{
		// Every clip gets the same length and no keys.
		AnimationClip[] clips = new AnimationClip[names.Length];
		for (int i = 0; i < names.Length; i++)
			clips[i] = Clip (names[i], length);
		return clips;
	}

	static RuntimeAnimatorController Controller (string entry, string idle, AnimationClip[] plain, params AnimationClip[] clips)
	{
		// The plain clips come first, then the keyed ones. Entry and idle are clip names, and
		// entry may be null, as for the hurt box, effect and planet controllers.
		AnimationClip[] all = new AnimationClip[plain.Length + clips.Length];
		plain.CopyTo (all, 0);
		clips.CopyTo (all, plain.Length);
		return new RuntimeAnimatorController ("", entry, idle, all);
	}

	//-------------------------------- fight (Play)
	/// <summary>The hero of the fight, at any stage.</summary>
	public static RuntimeAnimatorController Hero ()
	{
		// Attacks 1 to 3 check the next combo step at 0.3 s and end at 0.5 s; Attack 4 ends the
		// chain and uses its own box, Player_Attack_4. Skill_1 calls Add_Ball_Skill three times,
		// at 0.2, 0.35 and 0.5 s. Saiyan_Level_Up switches on the Saiyan_Aura child that
		// Scenes.Hero makes hidden.
		return Controller ("Summon", "Idle",
			Plain (0.3f, "Idle", "Summon_Player", "End_Combo", "Set_Idle_New_Animation"),
			Clip ("Summon", 1.2f, Call (0.2f, "Add_Sound_Summon_Player"), Call (1f, "Load_Begin_Player_Active")),
			Clip ("Attack 1", 0.5f, Join (Call (0.15f, "Add_Sound_Punch_Hit"), Hit (0.15f, "Player_Attack"), Call (0.3f, "Check_Combo_2"), Call (0.5f, "End_Attack_4"))),
			Clip ("Attack 2", 0.5f, Join (Call (0.15f, "Add_Sound_Punch_Hit"), Hit (0.15f, "Player_Attack"), Call (0.3f, "Check_Combo_3"), Call (0.5f, "End_Attack_4"))),
			Clip ("Attack 3", 0.5f, Join (Call (0.15f, "Add_Sound_Sword_Hit"), Hit (0.15f, "Player_Attack"), Call (0.3f, "Check_Combo_4"), Call (0.5f, "End_Attack_4"))),
			Clip ("Attack 4", 0.6f, Join (Call (0.2f, "Add_Sound_Punch_Hit"), Hit (0.2f, "Player_Attack_4"), Call (0.6f, "End_Attack_4"))),
			Clip ("Dash", 0.3f, Call (0.3f, "End_Dash")),
			Clip ("Defe", 0.5f, Call (0.5f, "EndSkill")),
			Clip ("Skill_1", 0.8f, Call (0.2f, "Add_Ball_Skill"), Call (0.35f, "Add_Ball_Skill"), Call (0.5f, "Add_Ball_Skill"), Call (0.8f, "EndSkill")),
			Clip ("Skill_2", 1f, Join (Call (0.1f, "Add_Sound_Skill_2"), Hit (0.4f, "Player_Skill_2"), Call (1f, "EndSkill"))),
			Clip ("Skill_3", 1.2f, Join (Call (0.1f, "Add_Sound_Kame"), Hit (0.5f, "Player_Skill_3"), Call (1.2f, "EndSkill"))),
			Clip ("Begin_Spect_Combo", 0.5f, Call (0.4f, "Check_Spect_Combo_Player_Boss")),
			Clip ("Combo_1", 0.6f, Call (0.1f, "Add_Sword_Trunks_Effect_Combo_1"), Call (0.2f, "Add_Combo_1_Animation")),
			Clip ("Combo_2", 0.6f, Call (0.4f, "Add_next_Step_Combo")),
			Clip ("Combo_3", 0.6f, Call (0.4f, "Add_next_Step_Combo")),
			Clip ("Combo_4", 1.2f, Call (0.4f, "Add_next_Step_Combo"), Call (1f, "EndCombo")),
			Clip ("Combo_2_1", 0.5f, Call (0.3f, "Add_Combo_2_Animation")),
			Clip ("Combo_2_2", 2.6f, Call (0.1f, "Add_Punch_Effect"), Call (0.2f, "Combo_2_Add_Player_poss"), Call (0.3f, "Combo_2_Boss_Hit"), Call (0.9f, "Add_next_Step_Combo"), Call (2.4f, "EndCombo")),
			Clip ("Fall_Hit_Dame", 0.8f, Call (0.3f, "Add_velocity_Zero_Death"), Call (0.7f, "Check_Health_Player")),
			Clip ("Wake_Up", 0.5f, Call (0.5f, "Player_End_Hurt_Combo")),
			Clip ("Saiyan_Level_Up", 1f, Switch (0f, "Saiyan_Aura", true), Call (0.8f, "Check_Saiyan_Level_Up")),
			Clip ("End_Saiyan", 0.4f, Call (0.3f, "Add_Idle_New_Saiyan")));
	}

	/// <summary>Every boss.</summary>
	public static RuntimeAnimatorController Boss ()
	{
		// The boss starts in Begin, which calls Boss_Begin_Active at 0.8 s. Every attack and skill
		// calls End_Attack at its last moment. The hit keys name the Boss_Nomar_Attack and
		// Boss_Skill_1 children that Scenes.Boss_Prefab creates.
		return Controller ("Begin", "Idle",
			Plain (0.5f, "Idle", "Is_Begin", "Wake_Up_To_Idle", "Hit_Dame_Fly_Line", "Hit_Dame_Fall_Cheo_Tren", "Hit_Dame_Fall_Down", "Break_Combo_2"),
			Clip ("Begin", 1f, Call (0.8f, "Boss_Begin_Active")),
			Clip ("Attack 1", 0.8f, Join (Call (0.3f, "Add_Sound_Punch_Boss_Attack"), Hit (0.3f, "Boss_Nomar_Attack"), Call (0.8f, "End_Attack"))),
			Clip ("Attack 2", 0.8f, Join (Call (0.3f, "Add_Sound_Punch_Boss_Attack"), Hit (0.3f, "Boss_Nomar_Attack"), Call (0.8f, "End_Attack"))),
			Clip ("Attack 3", 0.8f, Join (Call (0.3f, "Add_Sound_Sword_Attack"), Hit (0.3f, "Boss_Nomar_Attack"), Call (0.8f, "End_Attack"))),
			Clip ("Skill_2", 1.2f, Call (0.3f, "Add_Ball_Skill"), Call (0.5f, "Add_Ball_Skill"), Call (0.7f, "Add_Ball_Skill"), Call (1.2f, "End_Attack")),
			Clip ("Skill_1", 1.2f, Join (Call (0.4f, "Add_Sound_Boss_Skill_1"), Hit (0.5f, "Boss_Skill_1"), Call (1.2f, "End_Attack"))),
			Clip ("Hurt", 0.6f, Call (0.6f, "Add_Hit_Kame_Dame")),
			Clip ("Fall_Hit_Dame", 1f, Call (0.3f, "Add_velocity_Zero_Death"), Call (0.9f, "Check_Health_Boss")),
			Clip ("Fall_Down_Fly_Hit_Dame", 0.8f, Call (0.1f, "Add_velocity_Zero_Death"), Call (0.7f, "Check_Health_Boss")),
			Clip ("Wake_Up", 0.5f, Call (0.5f, "End_Combo_Hurt")),
			Clip ("Hit_Combo_2", 0.5f, Call (0.1f, "Add_Combo_2_Step_1")));
	}

	/// <summary>The boss's hurt box: hit flash and shield.</summary>
	public static RuntimeAnimatorController Boss_Hurt_Box ()
	{
		// The shield clip runs 3 s before End_Shield; the other two end their effect at clip end.
		return Controller (null, "Hit_Idle", Plain (0.3f, "Hit_Idle"),
			Clip ("Hit_Nomar_Dame", 0.3f, Call (0.3f, "End_Effect")),
			Clip ("Hit_Shield", 3f, Call (3f, "End_Shield")),
			Clip ("Shield_Breack", 0.4f, Call (0.4f, "End_Effect")));
	}

	/// <summary>Effects that only show: hit flashes, combo effects and the special-combo aura.</summary>
	public static RuntimeAnimatorController Effect ()
	{
		return Controller (null, "Idle", Plain (0.3f, "Idle", "Player_Hit_Active", "Hit_Combo", "Punch_Active", "Trunks_Sword_Active", "Level_2",
			"Mirror 1", "Mirror 2", "Mirror 3", "Active"));
	}

	//-------------------------------- side game (Z_Earn_Ball)
	/// <summary>The hero of the planet run, at any stage.</summary>
	public static RuntimeAnimatorController Runner ()
	{
		// Begin calls Begin_Scene at 0.8 s, and Attack calls Planet_exploy at 0.3 s, partway
		// through its 0.5 s length.
		return Controller ("Begin", "Idle", Plain (0.3f, "Idle", "Run", "BeginAttack"),
			Clip ("Begin", 1f, Call (0.2f, "Summon_Sound"), Call (0.8f, "Begin_Scene")),
			Clip ("Attack", 0.5f, Call (0.3f, "Planet_exploy")),
			Clip ("Saiyan", 1f, Call (1f, "Saiyan")));
	}

	public static RuntimeAnimatorController Planet ()
	{
		// Clips "Clrack 1" to "Clrack 9" each call Lost_Game at their 1 s end. They go in as the
		// plain array, so they come first; "Clrack 10" calls End_Clrack_10 instead.
		AnimationClip[] cracks = new AnimationClip[9];
		for (int i = 0; i < 9; i++)
			cracks[i] = Clip ("Clrack " + (i + 1), 1f, Call (1f, "Lost_Game"));
		return Controller (null, "Idle", cracks,
			Clip ("Idle", 0.3f),
			Clip ("Clrack 10", 0.5f, Call (0.5f, "End_Clrack_10")),
			Clip ("Exploy", 0.5f, Call (0.5f, "Exploy_Planets")));
	}
}
