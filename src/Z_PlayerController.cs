/*
 * Runs the player's side of a round. The player moves to next_Pos, then a power meter swings
 * between 0 and 100 until On_Attack_Planets freezes it, and Planet_exploy hands that value to
 * Z_Planets.Strike_Planet. Z_Planets writes back into this class: is_GameOver on a weak strike,
 * saiyan_pow and power_Point on a break, and End_Planet, which reseeds the meter, moves next_Pos
 * on and starts the Saiyan charge. Saiyan upgrades the animator when the charge is full and
 * restarts the run; Lost_Game_Player banks the run's balls and requests an interstitial.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Z_PlayerController : MonoBehaviour {

	Animator ani;
	Transform trans;
	float speed;
	Vector3 next_Pos;

	AudioSource audi;
	public AudioClip[] audi_Clip;
	public Z_Planets planet_Scrips;

	float force_Clrack;
	public Text z_Ball_Text;
	public int current_Ball;
	public int total_Ball;

	/// <summary>
	/// Read from PlayerPrefs; 1 to 3 pick a character's animator sets, and any other value keeps
	/// the current controller, so Saiyan then only plays a sound.
	/// </summary>
	int charater_Selected;
	public Slider saiyan_Slider;
	int next_Pow_Saiyan_Level;
	public float saiyan_pow;
	/// <summary>
	/// True only between End_Planet and Saiyan, the window in which the charge grows.
	/// </summary>
	bool is_Saiyan_Run;
	float current_Saiyan_Pow;
	int current_Saiyan_Level;
	bool is_Up_Saiyan;

	public Slider power_Slider;
	public float power_Point;
	/// <summary>
	/// Direction of the meter: true climbs toward 100, false falls toward 0.
	/// </summary>
	bool is_Increct;
	/// <summary>
	/// While true the meter is frozen; arriving at next_Pos clears it and On_Attack_Planets sets it
	/// again.
	/// </summary>
	bool is_Power_Active;
	public bool is_Attack_Planet;
	bool is_Run;

	public Canvas ui_Canvas;
	public Canvas pause_Canvas;
	public bool is_GameOver;
	public bool is_Pause_Game;

	public Canvas gameOver_Canvas;
	public Text ball_Earn_Text;
	public Text ball_X2_Text;
	public Text ball_Total_Text;
	int random_Show_Ads;
	public Show_Menu_Ads show_Menu_Adss;
	void Awake () {
		// timeScale persists across scene loads, and Pause_Game and Lost_Game_Player set it to 0,
		// so it is restored here.
		Time.timeScale = 1;
		Camera.main.aspect = 1.6666666f;
		trans = GetComponent<Transform> ();
		ani = GetComponent<Animator> ();
		audi = GetComponent<AudioSource> ();
		speed = 15;
		next_Pos = new Vector3 (10.5f, -0.35f, 0f);
		// GetInt returns 0 when the key is missing, so a first run starts with no saved balls.
		total_Ball = PlayerPrefs.GetInt ("TOTAL_BALL");
		charater_Selected = PlayerPrefs.GetInt ("CHARACTER_SELECT");
		switch (charater_Selected) {
		case 1:
			ani.runtimeAnimatorController = Resources.Load("Z_Ball/Z_Goku_Base/Z_Goku_Base_Controller") as RuntimeAnimatorController;
			break;
		case 2:
			ani.runtimeAnimatorController = Resources.Load("Z_Ball/Z_Vegita_Base/Z_Vegita_Base_Controller") as RuntimeAnimatorController;
			break;
		case 3:
			ani.runtimeAnimatorController = Resources.Load("Z_Ball/Z_Trunks_Base/Z_Trunks_Base_Controller") as RuntimeAnimatorController;
			break;
		default:
			break;
		}
		
		current_Ball = 0;
		z_Ball_Text.text = "" + current_Ball;
		power_Point = 0.6f;
		is_GameOver = false;
		is_Pause_Game = false;

		current_Saiyan_Level = 1;
		is_Up_Saiyan = false;
		current_Saiyan_Pow = 0;
		// Charge needed for the first upgrade; Update raises it to 600, 1000 and then 90000 as the
		// charge fills.
		next_Pow_Saiyan_Level = 300;
		saiyan_Slider.maxValue = next_Pow_Saiyan_Level;
		is_Saiyan_Run = false;

		force_Clrack = 0;
		power_Slider.maxValue = 100;
		is_Power_Active = true;
		is_Increct = true;
		// Attack input stays blocked until the player first reaches next_Pos; Begin_Scene starts
		// that first run.
		is_Attack_Planet = true;
		is_Run = false;

		random_Show_Ads = 0;
	}

	// Update is called once per frame
	void Update () {
		if (is_GameOver) {
			return;
		}
		if (is_Pause_Game) {
			return;
		}
		if (is_Run) {
			trans.position = Vector3.MoveTowards (trans.position, next_Pos, speed * Time.deltaTime);
			// MoveTowards returns the target exactly once it is within one step, so this equality
			// holds on arrival.
			if (trans.position == next_Pos) {
				is_Run = false;
				is_Power_Active = false;
				is_Attack_Planet = false;
				ani.SetTrigger("BeginAttack");
			}
		}
		if (is_Power_Active == false) {
			if (is_Increct == true) {
				// Each frame adds power_Point plus 1% of the current value, so the climb speeds
				// up: with power_Point 0.6 it goes 0.6, then 1.206. It turns after the first step
				// at or past 100, so the held value can exceed 100.
				force_Clrack += power_Point + force_Clrack / 100;
				power_Slider.value = force_Clrack;
				if (force_Clrack >= 100) {
					is_Increct = false;
				}
			}
			else {
				// The fall subtracts 1/80 of the value instead of 1/100, so at the same value it
				// drops faster than it rose.
				force_Clrack -= power_Point + force_Clrack / 80;
				power_Slider.value = force_Clrack;
				if (force_Clrack <= 0) {
					// The last step can overshoot below 0, which no strike band takes: the meter
					// turns at 0, as its slider shows.
					force_Clrack = 0;
					is_Increct = true;
				}
			}
		}
		if (is_Saiyan_Run) {
			// Charge grows by saiyan_pow per frame, so 0.4 fills the first 300 in 750 frames;
			// filling flags a pending upgrade for Saiyan and empties the bar.
			current_Saiyan_Pow += saiyan_pow;
			if (current_Saiyan_Pow >= next_Pow_Saiyan_Level) {
				current_Saiyan_Pow = 0;
				is_Up_Saiyan = true;
				// The next threshold comes from the level before Saiyan raises it: level 1 fills
				// toward 600, level 2 toward 1000, later levels toward 90000.
				switch (current_Saiyan_Level) {
				case 1:
					next_Pow_Saiyan_Level = 600;
					saiyan_Slider.maxValue = next_Pow_Saiyan_Level;
					break;
				case 2:
					next_Pow_Saiyan_Level = 1000;
					saiyan_Slider.maxValue = next_Pow_Saiyan_Level;
					break;
				default:
					next_Pow_Saiyan_Level = 90000;
					saiyan_Slider.maxValue = next_Pow_Saiyan_Level;
					break;
				}
			}
			saiyan_Slider.value = current_Saiyan_Pow;
		}
	}

	public void Earn_Ball(int ball)
	{
		// Every reward is doubled, so Earn_Ball(5) adds 10 to the run's balls.
		current_Ball += ball * 2;
		z_Ball_Text.text = "" + current_Ball;
	}

	public void On_Attack_Planets()
	{
		// Ignored until the player has arrived; freezing the meter keeps force_Clrack at the value
		// Planet_exploy passes on.
		if (is_Attack_Planet == true) {
			return;
		}
		audi.clip = audi_Clip [1];
		audi.Stop ();
		audi.Play ();
		ani.SetTrigger ("Attack");
		is_Attack_Planet = true;
		is_Power_Active = true;
	}

	public void Planet_exploy()
	{
		planet_Scrips.Strike_Planet (force_Clrack);
		ani.SetTrigger ("Idle");
		audi.clip = audi_Clip [4];
		audi.Stop ();
		audi.Play ();
	}
	public void End_Planet()
	{
		is_Saiyan_Run = true;
		audi.clip = audi_Clip [3];
		audi.Stop ();
		audi.Play ();
		// The meter restarts rising from a random int between 0 and 69.
		force_Clrack = Random.Range (0, 70);
		power_Slider.value = 0;
		is_Increct = true;
		ani.SetTrigger ("Saiyan");
		// 18.5 matches the shift in Z_Planets.Exploy_Planets, so the player stops in front of the
		// moved planet.
		next_Pos = new Vector3 (trans.position.x + 18.5f, -0.35f, 0f);
	}
	public void Saiyan()
	{
		// A pending upgrade moves the level from 1 up to 4 per character; level 1 swaps the
		// controller without a Run trigger, and at level 4 only Run is set.
		if (is_Up_Saiyan) {
			is_Up_Saiyan = false;
			switch (charater_Selected) {
			case 1:
				switch (current_Saiyan_Level) {
				case 1:
					current_Saiyan_Level = 2;
					ani.runtimeAnimatorController = Resources.Load("Z_Ball/Z_Goku_SS1/Z_Goku_SS1_Controller") as RuntimeAnimatorController;
					break;
				case 2:
					current_Saiyan_Level = 3;
					ani.runtimeAnimatorController = Resources.Load("Z_Ball/Z_Goku_SS2/Z_Goku_SS2_Controller") as RuntimeAnimatorController;
					ani.SetTrigger("Run");
					break;
				case 3:
					current_Saiyan_Level = 4;
					ani.runtimeAnimatorController = Resources.Load("Z_Ball/Z_Goku_SS3/Z_Goku_SS3_Controller") as RuntimeAnimatorController;
					ani.SetTrigger("Run");
					break;
				default:
					ani.SetTrigger("Run");
					break;
				}
				break;
			case 2:
				switch (current_Saiyan_Level) {
				case 1:
					current_Saiyan_Level = 2;
					ani.runtimeAnimatorController = Resources.Load("Z_Ball/Z_Vegita_SS1/Z_Vegita_SS1_Controller") as RuntimeAnimatorController;
					break;
				case 2:
					current_Saiyan_Level = 3;
					ani.runtimeAnimatorController = Resources.Load("Z_Ball/Z_Vegita_SS2/Z_Vegita_SS2_Controller") as RuntimeAnimatorController;
					ani.SetTrigger("Run");
					break;
				case 3:
					current_Saiyan_Level = 4;
					ani.runtimeAnimatorController = Resources.Load("Z_Ball/Z_Vegita_SS3/Z_Vegita_SS3_Controller") as RuntimeAnimatorController;
					ani.SetTrigger("Run");
					break;
				default:
					ani.SetTrigger("Run");
					break;
				}
				break;
			case 3:
				switch (current_Saiyan_Level) {
				case 1:
					current_Saiyan_Level = 2;
					ani.runtimeAnimatorController = Resources.Load("Z_Ball/Z_Trunks_SS1/Z_Trunks_SS1_Controller") as RuntimeAnimatorController;
					break;
				case 2:
					current_Saiyan_Level = 3;
					ani.runtimeAnimatorController = Resources.Load("Z_Ball/Z_Trunks_SS2/Z_Trunks_SS2_Controller") as RuntimeAnimatorController;
					ani.SetTrigger("Run");
					break;
				case 3:
					current_Saiyan_Level = 4;
					ani.runtimeAnimatorController = Resources.Load("Z_Ball/Z_Trunks_SS3/Z_Trunks_SS3_Controller") as RuntimeAnimatorController;
					ani.SetTrigger("Run");
					break;
				default:
					ani.SetTrigger("Run");
					break;
				}
				break;
			default:
				break;
			}
			audi.clip = audi_Clip [2];
			audi.Stop ();
			audi.Play ();
		}
		else {
			ani.SetTrigger("Run");
		}
		is_Run = true;
		is_Saiyan_Run = false;
	}

	public void Begin_Scene()
	{
		is_Run = true;
		ani.SetTrigger ("Run");
	}
	public void Pause_Game()
	{
		// Pausing is refused after game over, so the pause canvas can't replace the game over
		// screen.
		if (is_GameOver) {
			return;
		}
		ui_Canvas.enabled = false;
		pause_Canvas.enabled = true;
		is_Pause_Game = true;
		Time.timeScale = 0;
	}
	public void Resume_Game()
	{
		ui_Canvas.enabled = true;
		pause_Canvas.enabled = false;
		is_Pause_Game = false;
		Time.timeScale = 1;
	}
	
	public void Lost_Game_Player()
	{
		gameOver_Canvas.enabled = true;
		ball_Earn_Text.text = "" + current_Ball;
		ball_X2_Text.text = "" + 0;
		// The run's balls join the saved total here; Z_X2_Ball adds current_Ball once more when
		// its rewarded ad finishes.
		total_Ball += current_Ball;
		PlayerPrefs.SetInt ("TOTAL_BALL", total_Ball);
		ball_Total_Text.text = "" + total_Ball;
		Time.timeScale = 0;
		PlayerPrefs.Save();
		// With the value set to 2 the interstitial is always requested, and OnDesTroy_Ads will
		// destroy it.
		random_Show_Ads = 2;
		if (random_Show_Ads == 2) {
			Add_Show_Ads ();
		}
	}
	public void Add_Show_Ads()
	{
		show_Menu_Adss.ShowInterstitial ();
	}
	public void OnDesTroy_Ads()
	{
		if (random_Show_Ads == 2) {
			show_Menu_Adss.DesTroy_In_Ads ();
		}
	}
	public void Summon_Sound()
	{
		audi.clip = audi_Clip [0];
		audi.Play ();
	}
}
