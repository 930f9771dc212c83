/*
 * Reacts to boss attack triggers by checking the tag of the other collider. It plays the hit
 * effect animation and passes a number and a damage value based on Boss_Controller.boss_Dame to
 * the player controller.
 */
using UnityEngine;

public class Player_Collider_Controller : MonoBehaviour {

    public PlayerController player_Control;
    private Animator effect_Ani;

	// Use this for initialization

	void Awake () {

        effect_Ani = GetComponent<Animator>();
		
	}

    //<OnTriggerEnter2D>
    void OnTriggerEnter2D (Collider2D other)
    {
        // Separate if checks rather than else-if; only one can match, because a collider has a
        // single tag.
        if(other.tag == "Boss_Nomar_Attack")
        {
            effect_Ani.SetTrigger("Player_Hit_Active");
            player_Control.Add_Dame_Player_Hit_Dame(3, Boss_Controller.boss_Dame);
        }
        if(other.tag == "Boss_Skill_1")
        {
            effect_Ani.SetTrigger("Player_Hit_Active");
            // The second skill hits for four times the boss damage; boss_Dame 10 passes 40.
            player_Control.Add_Dame_Player_Hit_Dame(4, Boss_Controller.boss_Dame*4);
        }
        if(other.tag == "Boss_Skill_2")
        {
            effect_Ani.SetTrigger("Player_Hit_Active");
            player_Control.Add_Dame_Player_Hit_Dame(5, Boss_Controller.boss_Dame);
        }
    }
    //</OnTriggerEnter2D>
}
