/*
 * Shows pooled hit effects by activating a preset object, moving it and firing its animation
 * trigger. Slots 0 and 1 serve combo hits, 2 the punch and 3 the sword, so both arrays need at
 * least four entries.
 */
using UnityEngine;

public class Effect_Controller : MonoBehaviour {
	
	public 		GameObject[] 		effect_Object;
	public 		Animator[] 			effect_Ani;
	
	private 	int 				score_Ani;
	// Use this for initialization
	void Awake () {
		score_Ani 					= 0;
	}

	public 		void 				Add_Effect_Combo (Vector3 pos_Combo) {
		
		// Alternates between slots 0 and 1, so two consecutive hits each use their own object.
		switch (score_Ani) {
		case 0:
			
			effect_Object [0].SetActive (true);
			effect_Object [0].transform.position = pos_Combo;
			effect_Ani [0].SetTrigger ("Hit_Combo");
			score_Ani 						= 1;
			
			break;
		case 1:
			
			effect_Object [1].SetActive (true);
			effect_Object [1].transform.position = pos_Combo;
			effect_Ani [1].SetTrigger ("Hit_Combo");
			score_Ani 						= 0;
			
			break;
		}
		
	}


	public 		void 				Add_Punch_Effect (float pos_X, float scale_X) {
		
		effect_Object [2].SetActive (true);
		
		// Puts the punch 0.7 units from pos_X on the side opposite scale_X's sign, at fixed y
		// -4.25.
		if (scale_X > 0) {
			effect_Object [2].transform.position = new Vector3 (pos_X - 0.7f, -4.25f, 0);
		} else {
			effect_Object [2].transform.position = new Vector3 (pos_X + 0.7f, -4.25f, 0);
		}
		
		effect_Ani [2].SetTrigger ("Punch_Active");
	}
	
	public 		void 				Add_Trunks_Sword_Effect (Vector3 pos_Sword) {
		
		effect_Object [3].SetActive (true);
		effect_Object [3].transform.position	= pos_Sword;
		effect_Ani [3].SetTrigger ("Trunks_Sword_Active");
	}
}
