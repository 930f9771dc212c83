/*
 * Seeds the default save data once per install. When the FIRST_LOG_GAME flag is zero or missing,
 * it writes the starting level progress and the same stat, skill, combo and saiya-level keys for
 * each of the three characters. It also writes the starting points and balls and the selected
 * character. Then it sets the flag to 1 and saves, so later launches skip the whole block and keep
 * the player's progress.
 */
using UnityEngine;

public class First_Log_Game : MonoBehaviour {

    /// <summary>
    /// Mirrors the saved flag; after seeding it holds 1.
    /// </summary>
    private int first_Login_Game;

	// Use this for initialization

	void Awake () {

        // GetInt returns 0 for a key never written, so a fresh install passes the check below.
        first_Login_Game = PlayerPrefs.GetInt("FIRST_LOG_GAME");

		// Uses <= 0 rather than == 0, so a negative saved flag also triggers reseeding, which
		// overwrites every key below.
		if(first_Login_Game <= 0)
        {
            //<LVL>
            PlayerPrefs.SetInt("LEVELS", 1);//<Only 1 lvl>
            //</LVL>

            //=====<GOKU_STAT>

            //<Goku_Stat>
            PlayerPrefs.SetInt("GOKU_HEALTH", 0);
            // Stats start at 0 for every character; the skill and combo keys below start at 1 or
            // 0.
            PlayerPrefs.SetInt("GOKU_MANA", 0);
            PlayerPrefs.SetInt("GOKU_DAME", 0);
            //</Goku_Stat>

            //<Goku_Skill>
            PlayerPrefs.SetInt("GOKU_SKILL_1", 1);
            // Only the first skill starts at 1 and the other two at 0; the same pattern repeats
            // for each character.
            PlayerPrefs.SetInt("GOKU_SKILL_2", 0);
            PlayerPrefs.SetInt("GOKU_SKILL_3", 0);
            //</Goku_Skill>

            //<Goku_Combo>
            PlayerPrefs.SetInt("GOKU_COMBO", 1);
            //</Goku_Combo>

            //<Goku_Saiya_Level>
            PlayerPrefs.SetInt("GOKU_SAIYA_LEVEL", 0);
            //<Goku_Saiya_Level>

            //=====</GOKU_STAT>
            //========================================

            //=====<VEGITA_STAT>
            //<Vegita_Stat>
            PlayerPrefs.SetInt("VEGITA_HEALTH", 0);
            PlayerPrefs.SetInt("VEGITA_MANA", 0);
            PlayerPrefs.SetInt("VEGITA_DAME", 0);
            //</Vegita_Stat>

            //<Vegita_Skill>
            PlayerPrefs.SetInt("VEGITA_SKILL_1", 1);
            // Same layout as the first character's skills: the first at 1, the rest at 0.
            PlayerPrefs.SetInt("VEGITA_SKILL_2", 0);
            PlayerPrefs.SetInt("VEGITA_SKILL_3", 0);
            //</Vegita_Skill>

            //<Vegita_Combo>
            PlayerPrefs.SetInt("VEGITA_COMBO", 1);
            //</Vegita_Combo>

            //<Vegita_Saiya_Level>
            PlayerPrefs.SetInt("VEGITA_SAIYA_LEVEL", 0);
            //<Vegita_Saiya_Level>

            //=====</VEGITA_STAT>
            //=================================

            //=====<TRUNKS_STAT>
            //<Trunks_Stat>
            PlayerPrefs.SetInt("TRUNKS_HEALTH", 0);
            PlayerPrefs.SetInt("TRUNKS_MANA", 0);
            PlayerPrefs.SetInt("TRUNKS_DAME", 0);
            //</Trunks_Stat>
            //<Trunks_Skill>
            PlayerPrefs.SetInt("TRUNKS_SKILL_1", 1);
            // The third character follows the identical default pattern.
            PlayerPrefs.SetInt("TRUNKS_SKILL_2", 0);
            PlayerPrefs.SetInt("TRUNKS_SKILL_3", 0);
            //</Trunks_Skill>
            //<Trunks_Combo>
            PlayerPrefs.SetInt("TRUNKS_COMBO", 1);
            //</Trunks_Combo>
            //<Trunks_Saiya_Level>
            PlayerPrefs.SetInt("TRUNKS_SAIYA_LEVEL", 0);
            //</Trunks_Saiya_Level>
            //=====</TRUNKS_STAT>
            //===========================================

            //=====<TOTAL BALL AND POINT>
            //<Total_Point>
            PlayerPrefs.SetInt("TOTAL_POINT", 5);
            //</Total_Point>

            //<Total_Ball>
            PlayerPrefs.SetInt("TOTAL_BALL", 50);
            //</Total_Ball>
            //=====</TOTAL BALL AND POINT>
            //============================

            //<Character_Select>
            PlayerPrefs.SetInt("CHARACTER_SELECT", 1);
            //</Character_Select>

            //================<SAVE>
            first_Login_Game = 1;

            // The flag is written only after all defaults, so the defaults and the flag are
            // persisted together by the Save below.
            PlayerPrefs.SetInt("FIRST_LOG_GAME", first_Login_Game);

            // Forces the write to disk now instead of waiting for the application to quit.
            PlayerPrefs.Save();

            //<Save>

        }
		
	}

}
