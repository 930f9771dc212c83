/*
 * Decides how the boss reacts to each player attack that enters its trigger collider, passing
 * damage to boss_Control and firing hit, shield or idle triggers on the Animator on the same
 * object. Awake picks, from LevelController.this_Level, the upper bound of a random roll for each
 * of the three attack tags that can raise a shield. In OnTriggerEnter2D those attacks roll while
 * no shield is up; a roll of 2 raises it and blocks their damage. Player_Skill_2 always deals
 * damage, and Player_Skill_3 deals damage and also breaks the shield.
 */
using UnityEngine;
using UnityEngine.UI;

public class Boss_Collider_Check : MonoBehaviour {

	public Boss_Controller boss_Control;
	private Animator effect_Ani;

	private int random_Shield_Effect_Add;
	/// <summary>
	/// While true, the three rolling attack tags deal no damage; only Player_Skill_3 or End_Shield
	/// clear it.
	/// </summary>
	private bool is_Shield;

	/// <summary>
	/// Exclusive upper bounds for the shield roll: index 0 is used by Player_Attack, 1 by
	/// Player_Attack_4, and 2 by Player_Skill_1.
	/// </summary>
	public int[] number_Random_Shield;

	void Awake ()
	{
		effect_Ani = GetComponent<Animator>();

		is_Shield = false;

		// Replaces any array assigned in the Inspector; above level 60 no band below matches, so
		// every entry stays 0.
		number_Random_Shield = new int[3];

		// LEVEL 0
		if(LevelController.this_Level <= 0)
        {
        	// Random.Range with int arguments excludes the maximum, so Range(1, 2) only ever
        	// returns 1 and the shield never rises at these levels.
        	number_Random_Shield[0] = 2;
			number_Random_Shield[1] = 2;
			number_Random_Shield[2] = 2;
        }

        // LEVEL 1
        if(LevelController.this_Level > 0 && LevelController.this_Level <= 5)
        {
        	number_Random_Shield[0] = 2;
			number_Random_Shield[1] = 2;
			number_Random_Shield[2] = 2;
        }

		// LEVEL 2
		if(LevelController.this_Level > 5 && LevelController.this_Level <= 10)
		{
			// Example: at level 8, Range(1, 41) returns 1 to 40, so a Player_Attack raises the
			// shield with a 1 in 40 chance.
			number_Random_Shield[0] = 41;
			number_Random_Shield[1] = 12;
			number_Random_Shield[2] = 61;
		}

		// LEVEL 3
		if(LevelController.this_Level > 10 && LevelController.this_Level <= 15)
		{
			number_Random_Shield[0] = 36;
			number_Random_Shield[1] = 11;
			number_Random_Shield[2] = 56;
		}

		// LEVEL 4
		if(LevelController.this_Level > 15 && LevelController.this_Level <= 20)
		{
			number_Random_Shield[0] = 34;
			number_Random_Shield[1] = 10;
			number_Random_Shield[2] = 53;
		}

		// LEVEL 5
		if(LevelController.this_Level > 20 && LevelController.this_Level <= 25)
		{
			number_Random_Shield[0] = 32;
			number_Random_Shield[1] = 10;
			number_Random_Shield[2] = 50;
		}

		// LEVEL 6
		if(LevelController.this_Level > 25 && LevelController.this_Level <= 30)
		{
			number_Random_Shield[0] = 30;
			number_Random_Shield[1] = 9;
			number_Random_Shield[2] = 47;
		}

		// LEVEL 7
		if(LevelController.this_Level > 30 && LevelController.this_Level <= 35)
		{
			number_Random_Shield[0] = 28;
			number_Random_Shield[1] = 9;
			number_Random_Shield[2] = 44;
		}

		// LEVEL 8
		if(LevelController.this_Level > 35 && LevelController.this_Level <= 40)
		{
			number_Random_Shield[0] = 26;
			number_Random_Shield[1] = 8;
			number_Random_Shield[2] = 41;
		}

		// LEVEL 9
		if(LevelController.this_Level > 40 && LevelController.this_Level <= 50)
		{
			// This band spans ten levels, 41 to 50, where the earlier ones span five.
			number_Random_Shield[0] = 24;
			number_Random_Shield[1] = 8;
			number_Random_Shield[2] = 39;
		}

		// LEVEL 10
		if(LevelController.this_Level > 50 && LevelController.this_Level <= 60)
		{
			number_Random_Shield[0] = 23;
			number_Random_Shield[1] = 7;
			number_Random_Shield[2] = 37;
		}

	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag == "Player_Attack")
	    {
	    	if(!is_Shield)
	    	{
	    		random_Shield_Effect_Add = Random.Range(1, number_Random_Shield[0]);

		    	// The raising hit is itself blocked, because the damage check below reads the
		    	// freshly set flag.
		    	if(random_Shield_Effect_Add == 2)
		    	{
		    		is_Shield = true;
			        effect_Ani.SetTrigger("Hit_Shield");
		    	}
	    	}

		    if(!is_Shield)
		    {
		        effect_Ani.SetTrigger("Hit_Nomar_Dame");
		        boss_Control.Add_Dame_Player_Hit_Boss(3);
		    }



	    }

	    if(other.tag == "Player_Attack_4")
	    {
	    	if(!is_Shield)
	    	{
	    		random_Shield_Effect_Add = Random.Range(1, number_Random_Shield[1]);

		    	if(random_Shield_Effect_Add == 2)
		    	{
		    		is_Shield = true;
			        effect_Ani.SetTrigger("Hit_Shield");
		    	}
	    	}

		    if(!is_Shield)
		    {
		        boss_Control.Add_Dame_Player_Hit_Boss(4);
		        effect_Ani.SetTrigger("Hit_Nomar_Dame");
		    }

	    }

	    if(other.tag == "Player_Skill_1")
	    {
	    	if(!is_Shield)
	    	{
	    		random_Shield_Effect_Add = Random.Range(1, number_Random_Shield[2]);

		    	if(random_Shield_Effect_Add == 2)
		    	{
		    		is_Shield = true;
			        effect_Ani.SetTrigger("Hit_Shield");
		    	}
	    	}

		    if(!is_Shield)
		    {
		        boss_Control.Add_Dame_Player_Hit_Boss(5);
		        effect_Ani.SetTrigger("Hit_Nomar_Dame");
		    }
	    }

	    if(other.tag == "Player_Skill_2")
	    {
	    	// Damage is applied before the shield is checked, so this skill always hurts the boss.
	    	boss_Control.Add_Dame_Player_Hit_Boss(6);
	    	if(!is_Shield)
	    	{
	    		effect_Ani.SetTrigger("Hit_Nomar_Dame");
	    	}


	    }

	    if(other.tag == "Player_Skill_3")
	    {
	    	boss_Control.Add_Dame_Player_Hit_Boss(7);
	    	// Breaking the shield lets the next rolling attacks deal damage and roll again.
	    	if(is_Shield)
			{
				effect_Ani.SetTrigger("Shield_Breack");
				is_Shield = false;
			} 
			else 
			{
				effect_Ani.SetTrigger("Hit_Nomar_Dame");
			}
	    	

	    }


	}

	public void End_Effect ()
	{
		effect_Ani.SetTrigger("Hit_Idle");
	}

	public void End_Shield ()
	{
		effect_Ani.SetTrigger("Hit_Idle");
		// Clearing the flag here lets the rolling attacks deal damage again without needing
		// Player_Skill_3.
		is_Shield = false;
	}

}
