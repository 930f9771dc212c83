/*
 * Judges each strike on the current planet and drives its crack, reward and explosion.
 * Z_PlayerController.Planet_exploy passes its meter value to Strike_Planet, and Clrack_Piece sorts
 * it into a band. Below 88 the planet only cracks, the percent readout counts up and the round
 * ends through z_Con.is_GameOver. From 88 up the planet breaks: z_Con.saiyan_pow is set, and
 * Next_Planets awards balls and raises z_Con.power_Point. End_Clrack_10 shows the blast sprite and
 * effect, and Exploy_Planets moves the planet ahead and hands control back through
 * z_Con.End_Planet.
 */
using UnityEngine;
using UnityEngine.UI;
public class Z_Planets : MonoBehaviour {
	Animator ani;
	/// <summary>
	/// Last strike value given to Strike_Planet; Clrack_Piece reads it to choose the band.
	/// </summary>
	float force_Clrack;
	public SpriteRenderer planets_S;
	public Sprite[] planets_Sprits;
	public Animator mirror_Ani;
	AudioSource audi;
	public Transform effect_Trans;
	public ParticleSystem effect;
	public Z_PlayerController z_Con;
	public Animator text_Ani;
	public Text phantram_Text;
	public Text pow_Text;
	/// <summary>
	/// While true, Update steps incet_PhanTram toward phantram_Int to animate the percent text.
	/// </summary>
	bool is_phantram_Run;
	int phantram_Int;
	int incet_PhanTram;

	/// <summary>
	/// Planets broken in this scene; Next_Planets uses it to choose the ball reward, so rewards
	/// grow as the run goes on.
	/// </summary>
	int planet_Number_Destroy;
	// Use this for initialization
	void Awake () {
		ani = GetComponent<Animator>();
		audi = GetComponent<AudioSource>();
		planet_Number_Destroy = 0;
		phantram_Int = 0;
		is_phantram_Run = false;
		incet_PhanTram = 0;
		// Random.Range with ints excludes its upper bound, so only sprites 0 to 17 are picked;
		// index 18 is kept for the blast sprite set in End_Clrack_10, so the array needs at least
		// 19 entries.
		planets_S.sprite = planets_Sprits [Random.Range (0, 18)];

	}
	
	// Update is called once per frame
	void Update () {
		// The counter moves 3 per frame, not per second, so its speed follows the frame rate. With
		// phantram_Int 50 it shows 3, 6 … 48, then 51 passes 50, the text is set to exactly 50%
		// and the counter resets; with phantram_Int 0 the first frame already ends it at 0%.
		if (is_phantram_Run) {
			incet_PhanTram += 3;
			phantram_Text.text = "" + incet_PhanTram + "%";
			if (incet_PhanTram >= phantram_Int) {
				is_phantram_Run = false;
				phantram_Text.text = "" + phantram_Int + "%";
				incet_PhanTram = 0;
			}
		}
	}
	public void Strike_Planet(float force_Strike)
	{
		force_Clrack = force_Strike;
		Clrack_Piece ();
	}
	/// <summary>
	/// The bands don't overlap, so at most one branch runs, and a negative value matches none. The
	/// nine losing bands end at 9, 18, 27, 36, 45, 54, 65, 76 and 88, so the last three are wider
	/// than the first six.
	/// </summary>
	void Clrack_Piece()
	{
		if (force_Clrack >= 0 && force_Clrack < 9) {
			ani.SetTrigger("Clrack 1");
			mirror_Ani.SetTrigger("Mirror 1");
			text_Ani.SetTrigger("Active");
			is_phantram_Run = true;
			phantram_Text.text = "0";
			pow_Text.text = "0 Pow";
			// The cast truncates, so a strike of 47.8 shows 47%.
			phantram_Int = (int)force_Clrack;
			// This flag makes Z_PlayerController.Update return early, so the player stops moving,
			// the meter stops and the charge stops.
			z_Con.is_GameOver = true;
		}
		if (force_Clrack >= 9 && force_Clrack < 18) {
			ani.SetTrigger("Clrack 2");
			mirror_Ani.SetTrigger("Mirror 1");
			text_Ani.SetTrigger("Active");
			is_phantram_Run = true;
			phantram_Text.text = "0";
			pow_Text.text = "0 Pow";
			phantram_Int = (int)force_Clrack;
			z_Con.is_GameOver = true;
		}
		if (force_Clrack >= 18 && force_Clrack < 27) {
			ani.SetTrigger("Clrack 3");
			mirror_Ani.SetTrigger("Mirror 1");
			text_Ani.SetTrigger("Active");
			is_phantram_Run = true;
			phantram_Text.text = "0";
			pow_Text.text = "0 Pow";
			phantram_Int = (int)force_Clrack;
			z_Con.is_GameOver = true;
		}
		if (force_Clrack >= 27 && force_Clrack < 36) {
			ani.SetTrigger("Clrack 4");
			mirror_Ani.SetTrigger("Mirror 1");
			text_Ani.SetTrigger("Active");
			is_phantram_Run = true;
			phantram_Text.text = "0";
			pow_Text.text = "0 Pow";
			phantram_Int = (int)force_Clrack;
			z_Con.is_GameOver = true;
		}
		if (force_Clrack >= 36 && force_Clrack < 45) {
			ani.SetTrigger("Clrack 5");
			mirror_Ani.SetTrigger("Mirror 1");
			text_Ani.SetTrigger("Active");
			is_phantram_Run = true;
			phantram_Text.text = "0";
			pow_Text.text = "0 Pow";
			phantram_Int = (int)force_Clrack;
			z_Con.is_GameOver = true;
		}
		if (force_Clrack >= 45 && force_Clrack < 54) {
			ani.SetTrigger("Clrack 6");
			mirror_Ani.SetTrigger("Mirror 1");
			text_Ani.SetTrigger("Active");
			is_phantram_Run = true;
			phantram_Text.text = "0";
			pow_Text.text = "0 Pow";
			phantram_Int = (int)force_Clrack;
			z_Con.is_GameOver = true;
		}
		if (force_Clrack >= 54 && force_Clrack < 65) {
			ani.SetTrigger("Clrack 7");
			mirror_Ani.SetTrigger("Mirror 1");
			text_Ani.SetTrigger("Active");
			is_phantram_Run = true;
			phantram_Text.text = "0";
			pow_Text.text = "0 Pow";
			phantram_Int = (int)force_Clrack;
			z_Con.is_GameOver = true;
		}
		if (force_Clrack >= 65 && force_Clrack < 76) {
			ani.SetTrigger("Clrack 8");
			mirror_Ani.SetTrigger("Mirror 1");
			text_Ani.SetTrigger("Active");
			is_phantram_Run = true;
			phantram_Text.text = "0";
			pow_Text.text = "0 Pow";
			phantram_Int = (int)force_Clrack;
			z_Con.is_GameOver = true;
		}
		if (force_Clrack >= 76 && force_Clrack < 88) {
			ani.SetTrigger("Clrack 9");
			mirror_Ani.SetTrigger("Mirror 1");
			text_Ani.SetTrigger("Active");
			is_phantram_Run = true;
			phantram_Text.text = "0";
			pow_Text.text = "0 Pow";
			phantram_Int = (int)force_Clrack;
			z_Con.is_GameOver = true;
		}
		// From 88 upward the planet breaks; a higher band gives a larger saiyan_pow, which
		// Z_PlayerController adds to its Saiyan charge each frame, and a higher reward tier.
		if (force_Clrack >= 88 && force_Clrack < 92) {
			ani.SetTrigger("Clrack 10");
			mirror_Ani.SetTrigger("Mirror 2");
			z_Con.saiyan_pow = 0.3f;
			Next_Planets(1, force_Clrack);
		}
		if (force_Clrack >= 92 && force_Clrack < 96) {
			ani.SetTrigger("Clrack 10");
			mirror_Ani.SetTrigger("Mirror 2");
			z_Con.saiyan_pow = 0.4f;
			Next_Planets(2, force_Clrack);
		}
		if (force_Clrack >= 96 && force_Clrack < 100) {
			ani.SetTrigger("Clrack 10");
			mirror_Ani.SetTrigger("Mirror 2");
			z_Con.saiyan_pow = 0.6f;
			Next_Planets(3, force_Clrack);
		}
		// Anything at or above 100 is tier 4 and the readout is capped at 100%, since the meter
		// can pass 100 on its last rising step.
		if (force_Clrack >= 100) {
			ani.SetTrigger("Clrack 10");
			mirror_Ani.SetTrigger("Mirror 3");
			z_Con.saiyan_pow = 0.8f;
			Next_Planets(4, 100f);
		}
	}
	/// <summary>
	/// tier_Strike runs from 1 to 4 and phantram_Show is the percent shown. The destroy count
	/// goes up first, so the first planet counts as 1.
	/// </summary>
	void Next_Planets(int tier_Strike, float phantram_Show)
	{
		planet_Number_Destroy += 1;
		// Each tier pays by destroy count in bands below 5, 5 to 9, 10 to 14, 15 to 19, 20 to 29
		// and 30 up; Earn_Ball doubles it, so tier 2 on the 12th planet calls Earn_Ball(5) and
		// adds 10 balls.
		switch (tier_Strike) {
		case 1:
			if (planet_Number_Destroy >= 0 && planet_Number_Destroy < 5) {
				z_Con.Earn_Ball(2);
			}
			if (planet_Number_Destroy >= 5 && planet_Number_Destroy < 10) {
				z_Con.Earn_Ball(3);
			}
			if (planet_Number_Destroy >= 10 && planet_Number_Destroy < 15) {
				z_Con.Earn_Ball(4);
			}
			if (planet_Number_Destroy >= 15 && planet_Number_Destroy < 20) {
				z_Con.Earn_Ball(5);
			}
			if (planet_Number_Destroy >= 20 && planet_Number_Destroy < 30) {
				z_Con.Earn_Ball(6);
			}
			if (planet_Number_Destroy >= 30) {
				z_Con.Earn_Ball(8);
			}
			
			text_Ani.SetTrigger("Active");
			is_phantram_Run = true;
			phantram_Text.text = "0";
			// Int Random.Range excludes the top value, so tier 1 shows 21 to 30 Pow.
			pow_Text.text = "" + Random.Range (21, 31) + " Pow";
			phantram_Int = (int)phantram_Show;
			break;
		case 2:
			if (planet_Number_Destroy >= 0 && planet_Number_Destroy < 5) {
				z_Con.Earn_Ball(3);
			}
			if (planet_Number_Destroy >= 5 && planet_Number_Destroy < 10) {
				z_Con.Earn_Ball(4);
			}
			if (planet_Number_Destroy >= 10 && planet_Number_Destroy < 15) {
				z_Con.Earn_Ball(5);
			}
			if (planet_Number_Destroy >= 15 && planet_Number_Destroy < 20) {
				z_Con.Earn_Ball(6);
			}
			if (planet_Number_Destroy >= 20 && planet_Number_Destroy < 30) {
				z_Con.Earn_Ball(8);
			}
			if (planet_Number_Destroy >= 30) {
				z_Con.Earn_Ball(10);
			}
			text_Ani.SetTrigger("Active");
			is_phantram_Run = true;
			phantram_Text.text = "0";
			pow_Text.text = "" + Random.Range(31, 40) + " Pow";
			phantram_Int = (int)phantram_Show;
			break;
		case 3:
			if (planet_Number_Destroy >= 0 && planet_Number_Destroy < 5) {
				z_Con.Earn_Ball(4);
			}
			if (planet_Number_Destroy >= 5 && planet_Number_Destroy < 10) {
				z_Con.Earn_Ball(5);
			}
			if (planet_Number_Destroy >= 10 && planet_Number_Destroy < 15) {
				z_Con.Earn_Ball(6);
			}
			if (planet_Number_Destroy >= 15 && planet_Number_Destroy < 20) {
				z_Con.Earn_Ball(8);
			}
			if (planet_Number_Destroy >= 20 && planet_Number_Destroy < 30) {
				z_Con.Earn_Ball(10);
			}
			if (planet_Number_Destroy >= 30) {
				z_Con.Earn_Ball(12);
			}
			text_Ani.SetTrigger("Active");
			is_phantram_Run = true;
			phantram_Text.text = "0";
			pow_Text.text = "" + Random.Range(42, 51) + " Pow";
			phantram_Int = (int)phantram_Show;
			break;
		case 4:
			if (planet_Number_Destroy >= 0 && planet_Number_Destroy < 5) {
				z_Con.Earn_Ball(6);
			}
			if (planet_Number_Destroy >= 5 && planet_Number_Destroy < 10) {
				z_Con.Earn_Ball(8);
			}
			if (planet_Number_Destroy >= 10 && planet_Number_Destroy < 15) {
				z_Con.Earn_Ball(10);
			}
			if (planet_Number_Destroy >= 15 && planet_Number_Destroy < 20) {
				z_Con.Earn_Ball(12);
			}
			if (planet_Number_Destroy >= 20 && planet_Number_Destroy < 30) {
				z_Con.Earn_Ball(15);
			}
			if (planet_Number_Destroy >= 30) {
				z_Con.Earn_Ball(20);
			}
			text_Ani.SetTrigger("Active");
			is_phantram_Run = true;
			phantram_Text.text = "0";
			pow_Text.text = "" + Random.Range(53, 68) + " Pow";
			phantram_Int = (int)phantram_Show;
			break;
		}
		// power_Point is the meter's base step in Z_PlayerController, and each break raises it by
		// less as it grows: from 0.6 it goes about 1.0, 1.4, 1.8, 2.1, 2.4, 2.7. A value below 0.6
		// gets no increase.
		if ( z_Con.power_Point >= 0.6f && z_Con.power_Point < 1.5f) {
			z_Con.power_Point += 0.4f;
		}
		else if ( z_Con.power_Point >= 1.5f && z_Con.power_Point < 2.5f) {
			z_Con.power_Point += 0.3f;
		}
		else if ( z_Con.power_Point >= 2.5f && z_Con.power_Point < 4f) {
			z_Con.power_Point += 0.2f;
		}
		else if ( z_Con.power_Point >= 4f && z_Con.power_Point < 6f) {
			z_Con.power_Point += 0.15f;
		}
		else if ( z_Con.power_Point >= 6f) {
			z_Con.power_Point += 0.05f;
		}
	}
	/// <summary>
	/// Forwards the loss to Z_PlayerController, which banks the balls and shows the game over
	/// screen.
	/// </summary>
	public void Lost_Game()
	{
		z_Con.Lost_Game_Player();
	}
	/// <summary>
	/// Calling Stop before Play restarts the particle effect from the beginning even if it is still
	/// playing.
	/// </summary>
	public void End_Clrack_10()
	{
		planets_S.sprite = planets_Sprits [18];
		ani.SetTrigger("Exploy");
		audi.Play ();
		// Subtracting Vector3.forward moves the effect one unit toward negative z, in front of the
		// planet for the camera at z = -10.
		effect_Trans.position = transform.position - Vector3.forward;
		effect.Stop ();
		effect.Play ();
	}
	public void Exploy_Planets()
	{
		// 18.5 matches the distance End_Planet adds to the player's next stop, so the player halts
		// in front of the planet again.
		transform.position = transform.position + new Vector3 (18.5f, 0f, 0f);
		ani.SetTrigger ("Idle");
		planets_S.sprite = planets_Sprits[Random.Range(0, 18)];
		z_Con.End_Planet ();
	}
}
