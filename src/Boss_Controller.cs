/*
 * Drives a 2D boss enemy whose AI runs in Update only after Boss_Begin_Active is called: it chases
 * the player along x, picks melee or skill attacks on a cooldown, and keeps the boss inside a
 * fixed box. Add_Ability_Boss must run first to set health and the slider that
 * Add_Dame_Player_Hit_Boss writes to. For scripted combos, Update moves the boss to
 * begin_Combo_Vector and then to combo_Vector. On each arrival it calls Add_Combo_1_Vector or
 * Add_Combo_2_Step_3, chosen by the player's player_Combo, to set the next leg. Sounds, ball
 * pooling and reactions are public methods.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public class Boss_Controller : MonoBehaviour {
	
	private 			AudioSource 				audi_Boss;
	public 				AudioClip[] 				clip_Audi_Boss;
	
	/// <summary>
	/// Pool size for the ball skill. It is read in Awake, so it must be set before then. It must be
	/// at least 1, because Add_Ball_Skill indexes the pool before wrapping.
	/// </summary>
	public 				int 						number_Ball_Skill;
	private 			GameObject 					ball_Skill_Peafabs;
	private 			GameObject[] 				ball_Object;
	private 			Ball_Skill_Controller[] 	ball_Con;
	/// <summary>
	/// Index of the next pooled ball that Add_Ball_Skill will fire; it wraps to 0 at the pool
	/// length.
	/// </summary>
	private 			int 						score_Ball;
	
	/// <summary>
	/// Resources path of the ball prefab loaded in Awake.
	/// </summary>
	public 				string 						name_Ball_Skill_2;
	
	/// <summary>
	/// Length of the normal-attack chain: 2 cycles Attack 1 and Attack 2, and 3 adds Attack 3. Any
	/// other value leaves next_Normal_Attack at 1, so Attack 2 repeats.
	/// </summary>
	public 				int 						score_Attack;
	
	private 			GameObject 					game_Object;
	private 			GameController				game_Controll;
	
	private 			GameObject 					player_Object;
	private 			PlayerController			player_Contro;
	
	/// <summary>
	/// Overwritten in Awake with the player's Animator, so an Inspector value is not kept.
	/// </summary>
	public 				Animator 					player_Ani;
	private 			Animator 					ani;
	
	private 			Rigidbody2D 				rb;
	
	public 				bool 						is_Get_Combo_Player_Active;
	
	/// <summary>
	/// End point of the current combo leg; Update moves the boss here after it reaches
	/// begin_Combo_Vector.
	/// </summary>
	public 				Vector3 					combo_Vector;
	private 			float 						speed_Combo;
	
	public 				Vector3 					begin_Combo_Vector;
	public 				bool 						is_Combo_Camera;
	
	/// <summary>
	/// Stage of combo 1, from 0 to 5. Add_Combo_1_Vector sets the targets for the stage and
	/// advances it, and Add_player_Combo_1_Animation reads the already advanced value.
	/// </summary>
	public 				int 						number_Boss_Vector_Combo;
	
	private 			Vector3 					this_Player_LocaScale;
	
	/// <summary>
	/// True once the boss has reached begin_Combo_Vector, so that Update moves it toward
	/// combo_Vector instead.
	/// </summary>
	public 				bool 						is_Begin_Combo;
	/// <summary>
	/// Gate for combo movement: Update moves nothing during a combo while this is false, and clears
	/// it on reaching combo_Vector.
	/// </summary>
	public 				bool 						is_Next_Combo;
	private 			bool 						player_Left_Or_Right;
	
	/// <summary>
	/// Stage of combo 2: 2 while dashing after Add_Combo_2_Step_2, 3 after the break hit, 4 during
	/// the fall, and back to 0 at the end.
	/// </summary>
	private 			int 						player_Combo_2_Step;
	private 			GameObject 					main_Camera_Pos;
	/// <summary>
	/// Camera position captured by Add_Combo_2_Step_1. The combo 2 targets are offsets from it
	/// rather than from the live camera.
	/// </summary>
	private 			Vector3 					pos_Combo2;
	
	public 				int 						start_heath_Boss;
	private 			int 						current_Heath_Boss;
	private 			Slider 						heath_Boss_Slider;
	
	/// <summary>
	/// Static, so a single value is shared by every Boss_Controller; it is set by Add_Ability_Boss.
	/// </summary>
	public static 		int 						boss_Dame;
	
	/// <summary>
	/// 0 until the first skill cooldown ends, then 1 or 2. 1 fires Skill_2 at any distance; 2 fires
	/// Skill_1 only in melee range.
	/// </summary>
	private 			int 						boss_Skill_Melee_Or_Range;
	
	private 			bool 						isAttack;
	/// <summary>
	/// Seconds since the current attack started. When it reaches time_Wait_Attack (1.2 for normal
	/// attacks, 1.5 and 2 for the skills), the boss may act again.
	/// </summary>
	private 			float 						timeAttack;
	private 			float 						time_Wait_Attack;
	
	public 				float 						distance_Attack;
	private 			float 						speed;
	
	private 			bool 						isPower_Skill;
	
	private 			int 						next_Normal_Attack;
	
	/// <summary>
	/// Seconds between power skills; the countdown only runs while no skill is pending.
	/// </summary>
	public 				int 						time_Resert_Skill;
	private 			float 						time_Need_For_Reset_Skill;
	
	/// <summary>
	/// While true, Update skips all AI after the combo section. It is set by hurt, knock-back and
	/// combo entry, and cleared by End_Combo_Hurt.
	/// </summary>
	public 				bool 						isHurt_Boss;
	
	/// <summary>
	/// Player's x scale saved when a Hurt reaction starts, so that Add_Hit_Kame_Dame later knocks
	/// the boss back by the facing the player had at that hit.
	/// </summary>
	private 			float 						player_Facing_At_Hit;
	
	/// <summary>
	/// Update does nothing until Boss_Begin_Active sets this.
	/// </summary>
	private 			bool 						isBoss_begin;
	
	private 			bool 						boss_is_Death;
	
	void Awake () {
		
		ani  					= GetComponent<Animator> ();
		audi_Boss 				= GetComponent<AudioSource> ();
		
		// The scene needs objects tagged GameController and Player. If either is missing, the
		// GetComponent call that follows throws.
		game_Object 			= GameObject.FindGameObjectWithTag ("GameController");
		game_Controll 			= game_Object.GetComponent<GameController> ();
		
		main_Camera_Pos 		= GameObject.FindGameObjectWithTag ("MainCamera");
		
		player_Object 			= GameObject.FindGameObjectWithTag ("Player");
		player_Contro 			= player_Object.GetComponent<PlayerController> ();
		player_Ani 				= player_Object.GetComponent<Animator> ();
		
		rb 						= GetComponent<Rigidbody2D> ();
		
		
		//--------------------------1-----------------------------
		ball_Skill_Peafabs 		= Resources.Load (name_Ball_Skill_2) as GameObject;
		
		ball_Object 			= new GameObject[number_Ball_Skill];
		ball_Con 				= new Ball_Skill_Controller[number_Ball_Skill];
		
		for (int i = 0; i < number_Ball_Skill; i++) {
			ball_Object [i] 	= Instantiate (ball_Skill_Peafabs, new Vector3 (100, 100, 0), Quaternion.identity) as GameObject;
			ball_Con [i] 		= ball_Object [i].GetComponent<Ball_Skill_Controller> ();
		}
		
		//--------------------------2-----------------------------
		
		is_Get_Combo_Player_Active 		= false;
		number_Boss_Vector_Combo 		= 0;
		speed_Combo 					= 0;
		player_Combo_2_Step 			= 0;
		
		is_Next_Combo 					= false;
		is_Begin_Combo 					= false;
		is_Combo_Camera 				= false;
		
		boss_Skill_Melee_Or_Range 		= 0;
		time_Need_For_Reset_Skill 		= 0;
		isHurt_Boss 					= false;
		
		isAttack 						= false;
		speed 							= 5;
		
		isPower_Skill 					= false;
		
		next_Normal_Attack 				= 0;
		   
		// Default cooldown; each attack in Update overwrites it with its own duration.
		time_Wait_Attack 				= 1.2f;

		isBoss_begin 					= false;
		boss_is_Death 					= false;

	}
	
	//start boss--------------------------------------------------------------------------
	public 		void 				Add_Ability_Boss (int health_Boss, int dame_Boss, Slider health_Slider) {
		// Must be called before any damage arrives, because Add_Dame_Player_Hit_Boss writes to the
		// slider stored here. The slider's max equals the starting health, so the bar starts full.
		start_heath_Boss 			= health_Boss;
		boss_Dame 					= dame_Boss;
		heath_Boss_Slider 			= health_Slider;
		
		current_Heath_Boss 			= start_heath_Boss;
		
		heath_Boss_Slider.maxValue 	= start_heath_Boss;
		heath_Boss_Slider.value 	= current_Heath_Boss;
	}

	//update boss-----------------------------------------------------------------------------
	void Update () {
		
		//--------------------------1-----------------------------
		if (!isBoss_begin) {
			return;
		}

		// Clamped before the combo branch too, because combo targets are built from the camera
		// position and can lie outside the arena; the targets are held to the same x range so a
		// leg still ends at the arena's edge.
		Make_Boss_In_Zone ();
		begin_Combo_Vector.x 								= Mathf.Clamp (begin_Combo_Vector.x, -10f, 10f);
		combo_Vector.x 										= Mathf.Clamp (combo_Vector.x, -10f, 10f);

		//-----------combo ------------------2
		if (is_Get_Combo_Player_Active) {
			// While a combo is active and no leg is armed, all AI is skipped and the boss stays
			// where the last leg left it.
			if (!is_Next_Combo) {
				return;
			}
			if (!is_Begin_Combo) {
				// First phase of a leg: move at speed_Combo units per second. MoveTowards lands
				// exactly on the target once it is within one frame's step, which lets the
				// equality check succeed.
				transform.position 							= Vector3.MoveTowards (transform.position, begin_Combo_Vector, speed_Combo * Time.deltaTime);
				if (transform.position == begin_Combo_Vector) {
					is_Begin_Combo 							= true;

					// On reaching the start of a combo 1 leg, the player's matching animation is
					// triggered and the player is repositioned.
					if (player_Contro.player_Combo == 1) {
						Add_player_Combo_1_Animation ();
					}

				}
			} else {
				// Second phase: on arrival both flags clear, so the boss waits until the next leg
				// is armed. The follow-up method for the player's current combo then sets the next
				// targets.
				transform.position 							= Vector3.MoveTowards (transform.position, combo_Vector, speed_Combo * Time.deltaTime);
				if (transform.position == combo_Vector) {
					
					is_Next_Combo 							= false;
					is_Begin_Combo 							= false;

					if (player_Contro.player_Combo == 1) {
						Add_Combo_1_Vector ();
					}
					if (player_Contro.player_Combo == 2) {
						Add_Combo_2_Step_3 ();
					}

				}
			}
		}

		//--------------------------3-----------------------------
		if (game_Controll.isLost_Win) {
			return;
		}
		
		if (boss_is_Death) {
			return;
		}

		if (isHurt_Boss) {
			return;
		}
		
		// Cooldown: isAttack blocks new attacks and the chase until time_Wait_Attack seconds have
		// passed.
		if (isAttack) {
			timeAttack 										+= Time.deltaTime;
			
			if (timeAttack >= time_Wait_Attack) {
				isAttack 									= false;
				timeAttack 									= 0;
			}
		}
		
		//reset skill
		
		if (!isPower_Skill) {
			time_Need_For_Reset_Skill 						+= Time.deltaTime;
			if (time_Need_For_Reset_Skill >= time_Resert_Skill) {
				time_Need_For_Reset_Skill 					= 0;
				boss_Skill_Melee_Or_Range 					= Random.Range (1, 3);
				isPower_Skill 								= true;
			}
		}
		
		
		// Skill 1 fires wherever the player is, as soon as no attack is running.
		if ((boss_Skill_Melee_Or_Range == 1) && (!isAttack) && (isPower_Skill)) {
			
			//check turn right or left 
			
			if (transform.position.x < player_Object.transform.position.x) {
				transform.localScale 						= new Vector3 (-1, 1, 1);
			}
			if (transform.position.x > player_Object.transform.position.x) {
				transform.localScale 						= new Vector3 (1, 1, 1);
			}
			
			time_Wait_Attack 								= 1.5f;
			
			ani.SetTrigger ("Skill_2");

			isPower_Skill 									= false;
			ani.SetBool ("Run", false);
			isAttack 										= true;
			
			return;
		}
		
		// Melee range is the open interval of distance_Attack on either side. With distance_Attack
		// 2 and the boss at x 0, a player at 1.5 is inside, while one at 2 is not.
		if ((player_Object.transform.position.x - transform.position.x > -distance_Attack)) {
			
			if (player_Object.transform.position.x - transform.position.x < distance_Attack && !isAttack && !game_Controll.isLost_Win) {
				
				//check trun right or left
				
				if (transform.position.x < player_Object.transform.position.x) {
					transform.localScale 					= new Vector3 (-1, 1, 1);
				}
				if (transform.position.x > player_Object.transform.position.x) {
					transform.localScale 					= new Vector3 (1, 1, 1);
				}
				
				if (!isPower_Skill) {

					// Normal attacks advance through the chain set by score_Attack, one step per
					// cooldown.
					switch (next_Normal_Attack) {
					case 0:
						
						ani.SetTrigger ("Attack 1");
						time_Wait_Attack 					= 1.2f;
						
						next_Normal_Attack 					= 1;
						
						break;
					case 1:
						
						ani.SetTrigger ("Attack 2");
						time_Wait_Attack 					= 1.2f;
						
						switch (score_Attack) {
						case 2:
							next_Normal_Attack 				= 0;
							break;
						case 3:
							next_Normal_Attack 				= 2;
							break;
						}
						
						break;
					case 2:
						
						ani.SetTrigger ("Attack 3");
						time_Wait_Attack 					= 1.2f;
						
						next_Normal_Attack 					= 0;
						
						break;
					}
					
				} else {
					// Only skill 2 can reach here, since skill 1 was handled above under the same
					// !isAttack condition.
					if (boss_Skill_Melee_Or_Range == 2) {
						
						ani.SetTrigger ("Skill_1");
						isPower_Skill 						= false;
						
						time_Wait_Attack 					= 2f;
					}
				}
				
				// Any action started in range stops running and begins the cooldown.
				ani.SetBool ("Run", false);
				isAttack 									= true;
				return;
			}
		}
		
		//distance_Attack
		
		if (transform.position.x + distance_Attack < player_Object.transform.position.x && !isAttack) {
			ani.SetBool ("Run", true);
			transform.localScale 							= new Vector3 (-1, 1, 1);
			
			transform.position 								+= Vector3.right * speed * Time.deltaTime;
		}
		
		if (transform.position.x > player_Object.transform.position.x + distance_Attack && !isAttack) {
			ani.SetBool ("Run", true);
			transform.localScale 							= new Vector3 (1, 1, 1);
			
			transform.position 								+= Vector3.left * speed * Time.deltaTime;
		}
		
		// Clamp again after the chase step, so this frame's movement stays in the box.
		Make_Boss_In_Zone ();
	}
	
	
	//---------------------------------------
	void 						Make_Boss_In_Zone () {
		// Keeps x in [-10, 10] and y in [-17.85, 50], and forces z to 0 so that positions can
		// equal the z-0 combo targets.
		transform.position 								= new Vector3 (Mathf.Clamp (transform.position.x,
		                                                            				-10f,
		                                                            				10f),
		                                                            				Mathf.Clamp (transform.position.y,
		                                                            				-17.85f,
		                                                            				50f),
		                                                            				0);
	}
	//---------------------------------------
	public 		void 				Add_Begin_Boss_Spect_Combo () {
			
		// Freezes the AI by marking the boss hurt, and stops physics motion before a combo takes
		// control.
		isHurt_Boss 								= true;
		ani.SetTrigger ("Idle");
		ani.SetBool ("Run", false);
		rb.velocity 								= Vector2.zero;
		
	}
	//---------------------------------------
	public 		void 				Add_Combo (bool left_Or_Right) {
		
		// left_Or_Right picks which side of the camera the combo travels to. Add_Combo_1_Vector
		// expects number_Boss_Vector_Combo to be 0 and sets the first leg; is_Next_Combo then lets
		// Update start moving.
		player_Left_Or_Right 						= left_Or_Right;
		is_Get_Combo_Player_Active 					= true;
		Add_Combo_1_Vector ();
		is_Next_Combo 								= true;
		rb.velocity 								= Vector2.zero;

	}
	//---------------------------------------
	public 		void 				Check_Health_Boss () {
		// If dead, the win check runs; otherwise the boss gets up.
		if (boss_is_Death) {
			game_Controll.CheckWin ();
		}
		else {
			
			ani.SetTrigger ("Wake_Up");
		}
	}
	//---------------------------------------
	public 		void 			Add_Dame_Player_Hit_Boss (int kind_Hit) {
		
		// kind_Hit picks the multiplier and the reaction. Player damage is taken times 1 for kinds
		// 3 and 4, halved with integer division for 5 (7 becomes 3), times 3 for 6, times 4 for 7
		// and times 2 for 8; other kinds deal none. In kinds 4 to 7 health drops before the
		// isHurt_Boss check, so a hit on an already hurt boss still counts. Example: 100 health,
		// damage 10, kind 6 leaves 70.
		switch (kind_Hit) {
		case 3:
			
			current_Heath_Boss 								= current_Heath_Boss - PlayerController.current_Dame_Player;
			heath_Boss_Slider.value 						= current_Heath_Boss;
			
			// At zero health the boss is knocked back at 10 units per second along x, with the
			// sign opposite to the player's x scale. Setting isLost_Win makes Update stop the AI.
			if (current_Heath_Boss <= 0) {
				current_Heath_Boss 							= 0;
				heath_Boss_Slider.value 					= current_Heath_Boss;
				
				ani.SetTrigger ("Fall_Hit_Dame");
				
				if (player_Object.transform.localScale.x < 0) {
					transform.localScale 					= new Vector3 (1, 1, 1);
					rb.velocity 							= Vector2.right * 10f;
				} else {
					transform.localScale 					= new Vector3 (-1, 1, 1);
					rb.velocity 							= Vector2.left * 10f;
				}
				
				boss_is_Death 								= true;
				game_Controll.isLost_Win 					= true;
				
				
				// Clip 5 plays with every knock-back in this class, so clip_Audi_Boss needs at
				// least six entries.
				audi_Boss.clip 								= clip_Audi_Boss [5];
				audi_Boss.Stop ();
				audi_Boss.Play ();
			}
			
			break;
		case 4:
			
			// Kind 4 knocks the boss back on every hit, except when it survives while already
			// hurt.
			current_Heath_Boss 								= current_Heath_Boss - PlayerController.current_Dame_Player;
			heath_Boss_Slider.value 						= current_Heath_Boss;
			
			if (current_Heath_Boss <= 0) {
				current_Heath_Boss 							= 0;
				heath_Boss_Slider.value 					= current_Heath_Boss;
				
				boss_is_Death 								= true;
				game_Controll.isLost_Win 					= true;
				
				
			}

			if (!boss_is_Death) {
				
				

				if (isHurt_Boss) {
					return;
				}
			} 
			ani.SetTrigger ("Fall_Hit_Dame");
			
			if (player_Object.transform.localScale.x < 0) {
				transform.localScale 						= new Vector3 (1, 1, 1);
				rb.velocity 								= Vector2.right * 10f;
			} else {
				transform.localScale 						= new Vector3 (-1, 1, 1);
				rb.velocity 								= Vector2.left * 10f;
			}
			
			isHurt_Boss 									= true;
			
			audi_Boss.clip 									= clip_Audi_Boss [5];
			audi_Boss.Stop ();
			audi_Boss.Play ();
			
			break;
		case 5:
			
			
			
			// Kinds 5 to 7 play a short Hurt reaction while the boss lives and a knock-back on the
			// killing hit.
			current_Heath_Boss 								= current_Heath_Boss - (PlayerController.current_Dame_Player / 2);
			heath_Boss_Slider.value 						= current_Heath_Boss;
			
			if (current_Heath_Boss <= 0) {
				current_Heath_Boss 							= 0;
				heath_Boss_Slider.value 					= current_Heath_Boss;
				
				boss_is_Death 								= true;
				game_Controll.isLost_Win 					= true;
			}
			
			
			if (!boss_is_Death) {
				
				if (isHurt_Boss) {
					return;
				}
				
				player_Facing_At_Hit 						=	player_Object.transform.localScale.x;
				ani.SetTrigger ("Hurt");

				isHurt_Boss 								= true;
				
			}
			else {
				
				
				ani.SetTrigger ("Fall_Hit_Dame");
				
				if (player_Object.transform.localScale.x < 0) {
					transform.localScale 					= new Vector3 (1, 1, 1);
					rb.velocity 							= Vector2.right * 10f;
				} else {
					transform.localScale 					= new Vector3 (-1, 1, 1);
					rb.velocity 							= Vector2.left * 10f;
				}
				
				audi_Boss.clip 								= clip_Audi_Boss [5];
				audi_Boss.Stop ();
				audi_Boss.Play ();
			}
			break;
		case 6:
			
			current_Heath_Boss 								= current_Heath_Boss - (PlayerController.current_Dame_Player * 3);
			heath_Boss_Slider.value 						= current_Heath_Boss;
			
			if (current_Heath_Boss <= 0) {
				current_Heath_Boss 							= 0;
				heath_Boss_Slider.value 					= current_Heath_Boss;
				
				boss_is_Death 								= true;
				game_Controll.isLost_Win 					= true;
			}
			
			if (!boss_is_Death) {
				
				if (isHurt_Boss) {
					return;
				}
				
				player_Facing_At_Hit 						=	player_Object.transform.localScale.x;
				ani.SetTrigger ("Hurt");

				isHurt_Boss 								= true;
			}
			else {
				
				
				ani.SetTrigger ("Fall_Hit_Dame");
				
				if (player_Object.transform.localScale.x < 0) {
					transform.localScale 					= new Vector3 (1, 1, 1);
					rb.velocity 							= Vector2.right * 10f;
				} else {
					transform.localScale 					= new Vector3 (-1, 1, 1);
					rb.velocity 							= Vector2.left * 10f;
				}
				
				audi_Boss.clip 								= clip_Audi_Boss [5];
				audi_Boss.Stop ();
				audi_Boss.Play ();
			}
			break;
		case 7:
			
			current_Heath_Boss 								= current_Heath_Boss - (PlayerController.current_Dame_Player * 4);
			heath_Boss_Slider.value 						= current_Heath_Boss;
			
			if (current_Heath_Boss <= 0) {
				current_Heath_Boss 							= 0;
				heath_Boss_Slider.value 					= current_Heath_Boss;
				
				boss_is_Death 								= true;
				game_Controll.isLost_Win 					= true;
			}
			
			if (!boss_is_Death) {
				
				if (isHurt_Boss) {
					return;
				}
				
				player_Facing_At_Hit 						=	player_Object.transform.localScale.x;
				ani.SetTrigger ("Hurt");

				isHurt_Boss 								= true;
			}
			else {
				
				
				ani.SetTrigger ("Fall_Hit_Dame");
				
				if (player_Object.transform.localScale.x < 0) {
					transform.localScale 					= new Vector3 (1, 1, 1);
					rb.velocity 							= Vector2.right * 10f;
				} else {
					transform.localScale 					= new Vector3 (-1, 1, 1);
					rb.velocity 							= Vector2.left * 10f;
				}
				
				audi_Boss.clip 								= clip_Audi_Boss [5];
				audi_Boss.Stop ();
				audi_Boss.Play ();
			}
			break;
		case 8:
			
			// Kind 8, used twice by combo 2, only changes health; the combo drives the animation.
			current_Heath_Boss 								= current_Heath_Boss - (PlayerController.current_Dame_Player * 2);
			heath_Boss_Slider.value 						= current_Heath_Boss;
			
			if (current_Heath_Boss <= 0) {
				current_Heath_Boss 							= 0;
				heath_Boss_Slider.value 					= current_Heath_Boss;
				
				boss_is_Death 								= true;
				game_Controll.isLost_Win 					= true;
			}
			break;
		default:
			
			// No damage; only a Hurt reaction, and only if the boss is not already hurt.
			if (isHurt_Boss) {
				return;
			}
			
			player_Facing_At_Hit 							=	player_Object.transform.localScale.x;
			
			ani.SetTrigger ("Hurt");
			isHurt_Boss 									= true;
			
			break;
			
		}
	}
	//------------------------
	public 		void 				Add_velocity_Zero_Death () {
		// Stops any knock-back slide.
		rb.velocity 										= Vector2.zero;
	}
 	//------------------------
	public 		void 				Add_Hit_Kame_Dame () {

		// Knock-back uses the facing saved at the last Hurt, not the player's current facing.
		ani.SetTrigger ("Fall_Hit_Dame");
			
		if (player_Facing_At_Hit < 0) {
			transform.localScale 						= new Vector3 (1, 1, 1);
			rb.velocity 								= Vector2.right * 10f;
		} else {
			transform.localScale 						= new Vector3 (-1, 1, 1);
			rb.velocity 								= Vector2.left * 10f;
		}
			
		isHurt_Boss 									= true;
			
		audi_Boss.clip 									= clip_Audi_Boss [5];
		audi_Boss.Stop ();
		audi_Boss.Play ();

	}
	//------------------------
	public 		void 				Add_Combo_1_Vector () {
		
		// Each call sets the next leg of combo 1 relative to the current camera x and advances the
		// stage. With player_Left_Or_Right true, leg 1 runs on the camera's + side from +3 to +6
		// at speed 25. Leg 2 mirrors it to the - side. Leg 3 rises from y 1 to 2.5 between 1.5 and
		// 4 units out. Stage 4 drops 4 units out from y 1 to -2.5 at speed 20. Update still clamps
		// these targets in x.
		switch (number_Boss_Vector_Combo) {
		case 0:
			//1
			ani.SetTrigger ("Hit_Dame_Fly_Line");
			if (player_Left_Or_Right) {
				transform.localScale 	= new Vector3 (1, 1, 1);
				combo_Vector 			= new Vector3 (main_Camera_Pos.transform.position.x + 6f, transform.position.y, 0);
				begin_Combo_Vector 		= new Vector3 (main_Camera_Pos.transform.position.x + 3f, transform.position.y, 0);
			} else {
				combo_Vector 			= new Vector3 (main_Camera_Pos.transform.position.x - 6f, transform.position.y, 0);       
				begin_Combo_Vector 		= new Vector3 (main_Camera_Pos.transform.position.x - 3f, transform.position.y, 0);
				transform.localScale 	= new Vector3 (-1, 1, 1);
			}
			number_Boss_Vector_Combo 	= 1;
			speed_Combo 				= 25f;		
			
			break;
		case 1:
			//2
			if (player_Left_Or_Right) {
				
				transform.localScale 	= new Vector3 (-1, 1, 1);
				combo_Vector 			= new Vector3 (main_Camera_Pos.transform.position.x - 6f, transform.position.y, 0);
				begin_Combo_Vector 		= new Vector3 (main_Camera_Pos.transform.position.x - 3f, transform.position.y, 0);
			} else {
				combo_Vector 			= new Vector3 (main_Camera_Pos.transform.position.x + 6f, transform.position.y, 0);      
				begin_Combo_Vector 		= new Vector3 (main_Camera_Pos.transform.position.x + 3f, transform.position.y, 0);
				transform.localScale 	= new Vector3 (1, 1, 1);
			}
			number_Boss_Vector_Combo 	= 2;
			speed_Combo 				= 25f;
			
			break;
		case 2:
			//3
			if (player_Left_Or_Right) {
				transform.localScale 	= new Vector3 (1, 1, 1);
				combo_Vector 			= new Vector3 (main_Camera_Pos.transform.position.x + 4f, 2.5f, 0);
				begin_Combo_Vector 		= new Vector3 (main_Camera_Pos.transform.position.x + 1.5f, 1, 0);
			} else {
				combo_Vector 			= new Vector3 (main_Camera_Pos.transform.position.x - 4f, 2.5f, 0);
				begin_Combo_Vector 		= new Vector3 (main_Camera_Pos.transform.position.x - 1.5f, 1, 0);
				transform.localScale 	= new Vector3 (-1, 1, 1);
			}
			
			speed_Combo 				= 25f;
			number_Boss_Vector_Combo 	= 3;
			break;
		case 3:
			// Stage 3 only advances the counter; the targets and speed of leg 3 stay in place.
			number_Boss_Vector_Combo 	= 4;
			
			break;
		case 4:
			if (player_Left_Or_Right) {
				transform.localScale 	= new Vector3 (1, 1, 1);
				combo_Vector 			= new Vector3 (main_Camera_Pos.transform.position.x + 4f, -2.5f, 0);
				begin_Combo_Vector 		= new Vector3 (main_Camera_Pos.transform.position.x + 4f, 1f, 0);
			} else {
				combo_Vector 			= new Vector3 (main_Camera_Pos.transform.position.x - 4f, -2.5f, 0);
				begin_Combo_Vector 		= new Vector3 (main_Camera_Pos.transform.position.x - 4f, 1f, 0);
				transform.localScale 	= new Vector3 (-1, 1, 1);
			}
			
			speed_Combo 				= 20f;
			number_Boss_Vector_Combo 	= 5;
			break;
		case 5:
			
			// Final stage: ends combo mode and resets this counter and the player's combo, so a
			// new combo can start.
			number_Boss_Vector_Combo 	= 0;
			ani.SetTrigger ("Fall_Down_Fly_Hit_Dame");
			is_Get_Combo_Player_Active 	= false;
			
			player_Contro.player_Combo 	= 0;
			
			break;
		}
		
	}
	//---------------------------------------
	private 	void 				Add_player_Combo_1_Animation () {
		
		// Runs when the boss reaches a leg's start. The stage has already been advanced, so 1
		// means leg 1. The player is placed 7 units from the camera on the far side of the leg at
		// y -2.5, with x scale +1 on the + side and -1 on the - side.
		switch (number_Boss_Vector_Combo) {
		case 1:
			
			player_Ani.SetTrigger ("Combo_2");
			
			
			if (player_Left_Or_Right) {
				player_Object.transform.localScale 		= new Vector3 (1, 1, 1);                        
				player_Object.transform.position 		= new Vector3 (main_Camera_Pos.transform.position.x + 7f, -2.5f, 0);
			} else {
				player_Object.transform.position 		= new Vector3 (main_Camera_Pos.transform.position.x - 7f, -2.5f, 0);
				player_Object.transform.localScale 		= new Vector3 (-1, 1, 1);
			}
			
			break;
			
		case 2:
			
			player_Ani.SetTrigger ("Combo_3");
			
			
			if (player_Left_Or_Right) {
				player_Object.transform.localScale 		= new Vector3 (-1, 1, 1);
				player_Object.transform.position 		= new Vector3 (main_Camera_Pos.transform.position.x - 7f, -2.5f, 0);
			} else {
				player_Object.transform.position 		= new Vector3 (main_Camera_Pos.transform.position.x + 7f, -2.5f, 0);
				player_Object.transform.localScale 		= new Vector3 (1, 1, 1);
			}
			
			break;
		case 3:
			
			// Stage 3 only changes the player's animation; stages 4 and 5 do nothing here.
			player_Ani.SetTrigger ("Combo_4");
			
			break;
		}
	}
	//-------------------------------------------------------
	public 		void 				Add_Combo_2_Step_0 () {
		
		// Faces the boss with the opposite sign of the player's x scale and halts it.
		transform.localScale 							= new Vector3 (player_Object.transform.localScale.x * -1, 1, 1);
		
		ani.SetTrigger ("Hit_Combo_2");
		rb.velocity 									= Vector2.zero;
		
	}
	//-------------------------------------------------------
	private 	void 				Add_Combo_2_Step_1 () {
		// Shifts the boss 2.5 units along x according to its facing, then records the camera
		// position as the origin for the later combo 2 targets.
		if (transform.localScale.x < 0) {
			transform.position 							= new Vector3 (transform.position.x + 2.5f, transform.position.y, 0);
		} else {
			transform.position 							= new Vector3 (transform.position.x - 2.5f, transform.position.y, 0);	
			player_Combo_2_Step 						= 1;
		}
		
		pos_Combo2 										= main_Camera_Pos.transform.position;
		
	}
	//-------------------------------------------------------
	public 		void 				Add_Combo_2_Step_2 () {
		
		// Double damage (kind 8), then a dash at speed 40 to 9.4 units from the saved camera x,
		// 1.5 above its y. begin_Combo_Vector is the current position and is_Begin_Combo is set,
		// so Update goes straight to the end target. Arrival calls Add_Combo_2_Step_3 only while
		// player_Combo is 2.
		Add_Dame_Player_Hit_Boss (8);
		
		if (player_Object.transform.localScale.x < 0) {
			transform.localScale 						= new Vector3 (1, 1, 1);
			combo_Vector 								= new Vector3 (pos_Combo2.x + 9.4f, pos_Combo2.y + 1.5f, 0);
			begin_Combo_Vector 							= new Vector3 (transform.position.x, transform.position.y, 0);
		} else {
			combo_Vector 								= new Vector3 (pos_Combo2.x - 9.4f, pos_Combo2.y + 1.5f, 0);
			begin_Combo_Vector 							= new Vector3 (transform.position.x, transform.position.y, 0);
			transform.localScale 						= new Vector3 (-1, 1, 1);
		}
		
		speed_Combo 									= 40f;
		
		player_Combo_2_Step 							= 2;
		is_Get_Combo_Player_Active 						= true;
		
		is_Next_Combo 									= true;
		is_Begin_Combo 									= true;
		
		
		
	}
	
	//-------------------------------------------------------
	private 	void 				Add_Combo_2_Step_3 () {
		
		switch (player_Combo_2_Step) {
		case 2:
			
			
			// Break hit: a second double-damage hit plus the player's skill sound. is_Next_Combo
			// stays false, so no movement follows until it is armed again.
			ani.SetTrigger ("Break_Combo_2");

			player_Combo_2_Step 						= 3;
			Add_Dame_Player_Hit_Boss (8);

			player_Contro.Add_Sound_Skill_2 ();
			
			
			break;
		case 3:
			
			// Drop leg: same x as the dash, 2.5 below the saved camera y, at speed 20, armed
			// immediately.
			if (player_Object.transform.localScale.x < 0) {
				transform.localScale 					= new Vector3 (1, 1, 1);
				combo_Vector 							= new Vector3 (pos_Combo2.x + 9.4f, pos_Combo2.y - 2.5f, 0);
				begin_Combo_Vector 						= new Vector3 (transform.position.x, transform.position.y, 0);
			} else {
				combo_Vector 							= new Vector3 (pos_Combo2.x - 9.4f, pos_Combo2.y - 2.5f, 0);
				begin_Combo_Vector 						= new Vector3 (transform.position.x, transform.position.y, 0);
				transform.localScale 					= new Vector3 (-1, 1, 1);
			}
			
			ani.SetTrigger ("Hit_Dame_Fall_Down");
			speed_Combo 								= 20f;
			
			player_Combo_2_Step 						= 4;
			
			is_Next_Combo 								= true;
			is_Begin_Combo 								= true;
			
			break;
		case 4:
			
			// Ends combo 2 and resets both step counters.
			ani.SetTrigger ("Fall_Down_Fly_Hit_Dame");
			is_Get_Combo_Player_Active 					= false;
			
			player_Combo_2_Step 						= 0;
			
			player_Contro.player_Combo 					= 0;
			
			
			break;
		}
		
	}
	//-------------------------------------------------------
	public 		void 				End_Combo_Hurt () {
		
		ani.SetTrigger ("Wake_Up_To_Idle");
		// isHurt_Boss clears 0.05 s later through Invoke by method name, so renaming
		// Invonke_End_hurt breaks this without a compile error.
		Invoke ("Invonke_End_hurt", 0.05f);
	}

	private 	void 				Invonke_End_hurt () {
		isHurt_Boss 									= false;
	}
	//-------------------------------------------------------
	public 		void 				End_Attack () {
		// Only resets the animation; the attack cooldown still comes from timeAttack in Update.
		ani.SetTrigger ("Idle");
	}
	
	//Boss_Skill_Set ball--------------------------------------------------
	
	public 		void 				Add_Ball_Skill () {
		
		// Fires the next pooled ball from beside the boss, offset 0 to 0.5 in x on the side of the
		// scale sign and ±0.5 in y. Positive boss x scale gives speed -20, negative gives +20. The
		// pool is a ring: with 3 balls the indices go 0, 1, 2, 0, and a reused ball is reactivated
		// whether or not it is still active.
		if (transform.localScale.x > 0) {
			ball_Object [score_Ball].transform.position = new Vector3 (transform.position.x + Random.Range (0f, 0.5f), transform.position.y + Random.Range (-0.5f, 0.5f), 0);
			ball_Object [score_Ball].transform.localScale = new Vector3 (1, 1, 1);
			ball_Con [score_Ball].speed 				= -20;
			ball_Object [score_Ball].SetActive (true);
			score_Ball 									++;
			
		} else {
			ball_Object [score_Ball].transform.position = new Vector3 (transform.position.x - Random.Range (0f, 0.5f), transform.position.y + Random.Range (-0.5f, 0.5f), 0);
			ball_Object [score_Ball].transform.localScale = new Vector3 (-1, 1, 1);
			ball_Con [score_Ball].speed 				= 20;
			ball_Object [score_Ball].SetActive (true);
			score_Ball 									++;
		}
		
		if (score_Ball >= ball_Object.Length) {
			score_Ball 									= 0;
		}
		
		// Assigning a clip and restarting the single AudioSource cuts off any boss sound still
		// playing.
		audi_Boss.clip 									= clip_Audi_Boss [4];
		audi_Boss.Stop ();
		audi_Boss.Play ();
	}

	//Boss_is_Begin-------------------------------------------------------
	
	public 		void 				Boss_Begin_Active () {
		
		// Starts the AI in Update and plays intro clip 0.
		isBoss_begin 									= true;
		ani.SetTrigger ("Is_Begin");
		
		audi_Boss.clip 									= clip_Audi_Boss [0];
		audi_Boss.Stop ();
		audi_Boss.Play ();

	}

	/// <summary>
	/// Clips 1 to 3 are played by these three methods, each interrupting the current boss sound.
	/// </summary>
	public 		void 				Add_Sound_Punch_Boss_Attack () {
		
		audi_Boss.clip 									= clip_Audi_Boss [1];
		audi_Boss.Stop ();
		audi_Boss.Play ();
	}

	public 		void 				Add_Sound_Sword_Attack () {
		
		audi_Boss.clip 									= clip_Audi_Boss [2];
		audi_Boss.Stop ();
		audi_Boss.Play ();
	}

	public 		void 				Add_Sound_Boss_Skill_1 () {
		
		audi_Boss.clip 									= clip_Audi_Boss [3];
		audi_Boss.Stop ();
		audi_Boss.Play ();
	}

}
