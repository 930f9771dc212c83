/*
 * Drives one player character in a side-view fight against a single boss. It reads saved upgrade
 * levels to set health, mana, damage and cooldowns, moves the character from held-button flags,
 * runs a four-stage attack chain, three skills, a dash, a guard, a special combo and a staged
 * power-up, and applies incoming damage with knockback. Awake builds all state first,
 * Load_Boss_Tag must run before anything touches the boss, and Load_Begin_Player_Active opens
 * input. Most public actions share one gate (game over, death, not begun, hurt, isSkill, attack
 * chain), and most set isSkill, which a matching end method clears later. Update counts cooldowns
 * down into UI fill images and keeps the body inside fixed bounds.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Expects an Animator, a Rigidbody2D and an AudioSource on the same object, plus objects tagged
/// GameController and Effect_Combo_Tag to exist when Awake runs.
/// </summary>
public class PlayerController : MonoBehaviour {

  GameObject effect_Combo_Obj;
  Effect_Controller effect_Combo_Control;
  public Animator spect_Combo_Aura;
  /// <summary>
  /// Per-hit effect offsets for the two special combos. x is mirrored by the player's facing; y is
  /// subtracted for combo 1 and added for combo 2. pos_Effect_Combo_1 needs at least three entries
  /// and pos_Effect_Combo_2 at least two.
  /// </summary>
  public Vector3[] pos_Effect_Combo_1, pos_Effect_Combo_2;

  AudioSource audi;
  /// <summary>
  /// Fixed slots used across the class: 0 Add_Sound_Summon_Player, 1 Dash_Player, 2
  /// Add_Sound_Skill_2 and the combo 1 finish, 3 Add_Sound_Kame, 4 punch hits, 5
  /// Add_Sound_Sword_Hit, 6 Add_Ball_Skill, 7 Saiyan_Power_Level_Up. The array needs at least eight
  /// clips.
  /// </summary>
  public AudioClip[] clip_Audi;

  Animator ani;
  Rigidbody2D rb;
  /// <summary>
  /// Set to 7 in Awake; walking uses it directly and the dash uses five times it.
  /// </summary>
  float moveSpeed;

  GameObject game_Object;
  GameController gameControll;

  /// <summary>
  /// Stay null until Load_Boss_Tag runs. Knockback on damage, both special combos and the sword
  /// effect all read these references.
  /// </summary>
  GameObject boss_Object;
  Boss_Controller boss_Comtroll;
  Animator boss_Ani;

  // Balls
  public int number_Ball_Skill;
  GameObject ball_Skill_Peafabs;
  /// <summary>
  /// Pool created once in Awake and reused as a ring by Add_Ball_Skill; score_Ball is the slot the
  /// next ball will use.
  /// </summary>
  GameObject[] ball_Object;
  Ball_Skill_Controller[] ball_Con;
  int score_Ball;

  /// <summary>
  /// A saved choice of 1, 2 or 3 selects which saved keys and animator controllers are used. Any
  /// other value matches no case, so every level stays 0 and the animator keeps its assigned
  /// controller.
  /// </summary>
  int character_Selected;

  int current_Health_Level;
  int current_Mana_Level;
  int current_Dame_Level;
  int current_Skill_1_Level;
  int current_Skill_2_Level;
  int current_Skill_3_Level;
  int current_Combo_Level;
  int current_Saiya_Level;
  /// <summary>
  /// Power-up stages already taken this fight, from 0 to 4. A new stage is allowed only while this
  /// is below current_Saiya_Level.
  /// </summary>
  int score_Level_Saiyan;

  public int current_Player_Health;
  /// <summary>
  /// Base maximum from the health level. Each power-up stage adds its bonus to this base, not to
  /// the current value, so stage bonuses replace each other rather than stack.
  /// </summary>
  int start_Health;
  /// <summary>
  /// The slider maximum is rewritten at every power-up stage, so the bar always starts full at the
  /// new maximum.
  /// </summary>
  public Slider slider_Player_Health;

  public float current_Player_mana;
  int start_Mana;
  public Slider slider_Player_mana;

  /// <summary>
  /// Index 0 belongs to skill 2 and index 1 to skill 3; both arrays need two entries.
  /// </summary>
  public Button[] skill_2_3_Button;
  public Image[] skill_2_3_Image;
  /// <summary>
  /// Shared busy flag. It is set when an action starts and cleared by that action's end method;
  /// while it is true, movement, most actions and the hurt knockback of kinds 4 and 5 are refused.
  /// </summary>
  public bool
    isSkill;

	public Image
skill_1_Image,
    skill_2_Image,
    skill_3_Image,
    dash_Image,
    spect_Combo_Image;
  /// <summary>
  /// Each flag is true while that action's cooldown runs in Update; the action cannot start again
  /// until its fill image reaches 1.
  /// </summary>
  bool
    isTime_Skill_1,
    isTime_Skill_2,
    isTime_Skill_3,
    isTime_Dash,
    isTime_Spect_Combo;
  /// <summary>
  /// Cooldown lengths in seconds. The level tables in Awake overwrite them, and the values set here
  /// remain only where no table case matches.
  /// </summary>
  float
    time_Skill_1,
    time_Skill_2,
    time_Skill_3,
    time_Dash,
    Time_Spect_Combo;
  /// <summary>
  /// Remaining seconds per cooldown, in slots 0 skill 1, 1 skill 2, 2 skill 3, 3 dash, 4 special
  /// combo. The text and int arrays use the same slots, so the text array needs five entries.
  /// </summary>
  float[] time_Skill_for_Active;
  public Text[] text_Time_Skill_For_Active;
  int[] int_Time_Skill_For_Active;

  /// <summary>
  /// Skill 1 and the special combo keep a cost of 0 when their level matches no table case.
  /// </summary>
  int mana_Need_For_Skill_1, mana_Need_For_Skill_2, mana_Need_For_Skill_3, mana_Need_For_Spect_Combo;

  /// <summary>
  /// While true, Add_Dame_Player_Hit_Dame ignores every hit.
  /// </summary>
  bool isDash_Active;

  /// <summary>
  /// Extra attack presses recorded during the chain, from 0 to 3. Each Check_Combo step reads it to
  /// decide whether the chain continues.
  /// </summary>
  int score_Attack;
  /// <summary>
  /// isAttack_Combo marks a running chain. The other two record that stages 2 and 3 have started,
  /// which tells Attack_Combo_Player which count to raise next.
  /// </summary>
  bool isAttack_Combo, isAttack_NextCombo, isAttack_LastCombo;


  /// <summary>
  /// Set only by the press and release handlers; Update moves the body only when exactly one of
  /// them is true.
  /// </summary>
  bool isMove_Right, isMove_Left;

  int start_Dame_Player;
  /// <summary>
  /// Static, so a single value is shared by every instance and can be read without a reference.
  /// Awake and each power-up stage overwrite it.
  /// </summary>
  public static int current_Dame_Player;
  public Text current_Dame_Text;

  /// <summary>
  /// Which special combo is running, 1 or 2; Player_End_Hurt_Combo resets it to 0.
  /// </summary>
  public int player_Combo;
  /// <summary>
  /// Position saved when the special combo starts. The combo teleports the player next to the boss,
  /// and EndCombo uses this to put them back.
  /// </summary>
  Vector3 this_Player_Current_Pos;
  /// <summary>
  /// is_Player_Begin stays false until Load_Begin_Player_Active runs, blocking movement and most
  /// actions. is_Player_Hurt is cleared only by Player_End_Hurt_Combo. is_Player_Death is never
  /// reset once set after Awake.
  /// </summary>
  bool
    is_Player_Hurt,
    is_Player_Death,
    is_Player_Begin;

  // -------

  public GameObject saiyan_Object;

  /// <summary>
  /// Enabled in Awake only when the saved power-up level is at least 1; otherwise it is left
  /// unchanged.
  /// </summary>
  public Button saiyan_Button;
  public Image saiyan_Image;
  public Sprite saiyan_Unlock_Image;

  // -------

  void Awake() {
    // Caches its own components and looks up scene objects by tag. FindGameObjectWithTag returns
    // null when no object has the tag, so the GetComponent call after it would throw.
    ani = GetComponent<Animator>();
    rb = GetComponent<Rigidbody2D>();
    game_Object = GameObject.FindGameObjectWithTag ("GameController");
    gameControll = game_Object.GetComponent<GameController>();
    audi = GetComponent<AudioSource>();
    effect_Combo_Obj = GameObject.FindGameObjectWithTag("Effect_Combo_Tag");
    effect_Combo_Control = effect_Combo_Obj.GetComponent<Effect_Controller>();

    // Loads the ball prefab from a Resources folder and builds number_Ball_Skill copies at (100,
    // 100). The pool must hold at least one ball before Add_Ball_Skill is used.
    ball_Skill_Peafabs = Resources.Load("Ball") as GameObject;
    ball_Object = new GameObject[number_Ball_Skill];
    ball_Con = new Ball_Skill_Controller[number_Ball_Skill];
    for (int i = 0; i < number_Ball_Skill; i++) {
      ball_Object[i] = Instantiate(ball_Skill_Peafabs, new Vector3(100f, 100f, 0f), Quaternion.identity) as GameObject;
      ball_Con[i] = ball_Object[i].GetComponent<Ball_Skill_Controller>();
    }

    // PlayerPrefs.GetInt returns 0 when the key has never been saved.
    character_Selected =  PlayerPrefs.GetInt("CHARACTER_SELECT");

    isDash_Active = false;

    isTime_Skill_1 = false;
    isTime_Skill_2 = false;
    isTime_Skill_3 = false;
    isTime_Dash = false;
    // Only the special combo starts on cooldown, so it is locked until its meter fills once.
    // Update runs this countdown before it checks is_Player_Begin, so the timer advances even
    // before the player is summoned.
    isTime_Spect_Combo = true;

    isAttack_Combo = false;
    isAttack_NextCombo = false;
    isAttack_LastCombo = false;

    score_Attack = 0;

    // These defaults survive only where a level table has no matching case; for example, skill 1
    // at level 0 keeps 8 seconds.
    time_Skill_1 = 8f;
    time_Skill_2 = 12f;
    time_Skill_3 = 20f;
    time_Dash = 5f;
    Time_Spect_Combo = 10f;

    moveSpeed = 7f;

    score_Ball = 0;
    score_Level_Saiyan = 0;

    // Must run before the cooldown array below is filled, because it replaces these cooldown
    // lengths with the levelled ones.
    Get_Ability_Player();

    int_Time_Skill_For_Active = new int[5];
    time_Skill_for_Active = new float[5];
    time_Skill_for_Active[0] = time_Skill_1;
    time_Skill_for_Active[1] = time_Skill_2;
    time_Skill_for_Active[2] = time_Skill_3;
    time_Skill_for_Active[3] = time_Dash;
    time_Skill_for_Active[4] = Time_Spect_Combo;

    isMove_Right = false;
    isMove_Left = false;
    player_Combo = 0;
    isSkill = false;
    is_Player_Hurt = false;
    is_Player_Death = false;
    is_Player_Begin = false;
  }

  /// <summary>
  /// Caches the boss object, controller and animator by tag. Call it once the boss exists and
  /// before any hit, combo or special combo reads them.
  /// </summary>
  public void Load_Boss_Tag() {
    boss_Object = GameObject.FindGameObjectWithTag ("Boss");
    boss_Comtroll = boss_Object.GetComponent<Boss_Controller>();
    boss_Ani = boss_Object.GetComponent<Animator>();
  }

  /// <summary>
  /// Order matters: levels are read first, every stat formula then uses them, and the sliders and
  /// damage text are set last from the computed values.
  /// </summary>
  void Get_Ability_Player() {
    Load_Level_Ablity();
    Load_Saiyan_Animation();
    Add_Level_Health();
    Add_Level_Mana();
    Add_Level_Dame();
    Add_Level_Skill_1();
    Add_Level_Skill_2();
    Add_Level_Skill_3();
    Add_Level_Spect_Skill();


    if (current_Saiya_Level >= 1) {
      saiyan_Button.enabled = true;
      saiyan_Image.sprite = saiyan_Unlock_Image;
    }


    // The fight starts at full health and full mana, each equal to its maximum.
    current_Player_Health = start_Health;
    slider_Player_Health.maxValue = start_Health;
    slider_Player_Health.value = current_Player_Health;

    current_Player_mana = start_Mana;
    slider_Player_mana.maxValue = start_Mana;
    slider_Player_mana.value = current_Player_mana;

    current_Dame_Player = start_Dame_Player;
    current_Dame_Text.text = "" + current_Dame_Player;
  }

  /// <summary>
  /// Assigns the base-form animator controller for the chosen character; later power-up stages swap
  /// it again.
  /// </summary>
  void Load_Saiyan_Animation() {
    switch (character_Selected) {
      case 1:
      ani.runtimeAnimatorController = Resources.Load("Player_Animation/Z_Goku_Base/G_Base_Player_Controller") as RuntimeAnimatorController;
      break;
      case 2:
      ani.runtimeAnimatorController = Resources.Load("Player_Animation/Z_Vegita_Base/V_Base_Player_Controller") as RuntimeAnimatorController;
      break;
      case 3:
      ani.runtimeAnimatorController = Resources.Load("Player_Animation/Z_Trunks_Base/T_Base_Player_Controller") as RuntimeAnimatorController;
      break;
    }
  }

  /// <summary>
  /// Reads the eight saved upgrade levels for the selected character. A missing key gives 0, and an
  /// unknown character leaves every level at 0.
  /// </summary>
  void Load_Level_Ablity() {
    switch (character_Selected) {
      case 1:
      current_Health_Level = PlayerPrefs.GetInt("GOKU_HEALTH");
      current_Mana_Level = PlayerPrefs.GetInt("GOKU_MANA");
      current_Dame_Level = PlayerPrefs.GetInt("GOKU_DAME");
      current_Skill_1_Level = PlayerPrefs.GetInt("GOKU_SKILL_1");
      current_Skill_2_Level = PlayerPrefs.GetInt("GOKU_SKILL_2");
      current_Skill_3_Level = PlayerPrefs.GetInt("GOKU_SKILL_3");
      current_Combo_Level = PlayerPrefs.GetInt("GOKU_COMBO");
      current_Saiya_Level = PlayerPrefs.GetInt("GOKU_SAIYA_LEVEL");
      break;
      case 2:
      current_Health_Level = PlayerPrefs.GetInt("VEGITA_HEALTH");
      current_Mana_Level = PlayerPrefs.GetInt("VEGITA_MANA");
      current_Dame_Level = PlayerPrefs.GetInt("VEGITA_DAME");
      current_Skill_1_Level = PlayerPrefs.GetInt("VEGITA_SKILL_1");
      current_Skill_2_Level = PlayerPrefs.GetInt("VEGITA_SKILL_2");
      current_Skill_3_Level = PlayerPrefs.GetInt("VEGITA_SKILL_3");
      current_Combo_Level = PlayerPrefs.GetInt("VEGITA_COMBO");
      current_Saiya_Level = PlayerPrefs.GetInt("VEGITA_SAIYA_LEVEL");
      break;
      case 3:
      current_Health_Level = PlayerPrefs.GetInt("TRUNKS_HEALTH");
      current_Mana_Level = PlayerPrefs.GetInt("TRUNKS_MANA");
      current_Dame_Level = PlayerPrefs.GetInt("TRUNKS_DAME");
      current_Skill_1_Level = PlayerPrefs.GetInt("TRUNKS_SKILL_1");
      current_Skill_2_Level = PlayerPrefs.GetInt("TRUNKS_SKILL_2");
      current_Skill_3_Level = PlayerPrefs.GetInt("TRUNKS_SKILL_3");
      current_Combo_Level = PlayerPrefs.GetInt("TRUNKS_COMBO");
      current_Saiya_Level = PlayerPrefs.GetInt("TRUNKS_SAIYA_LEVEL");
      break;
    }
  }

  /// <summary>
  /// Example: level 5 gives 700 + 5 * 30 = 850 health.
  /// </summary>
  void Add_Level_Health() {
    start_Health = 700 + (current_Health_Level * 30);
  }

  /// <summary>
  /// Example: level 4 gives 100 + 4 * 5 = 120 mana.
  /// </summary>
  void Add_Level_Mana() {
    start_Mana = 100 + (current_Mana_Level * 5);
  }

  /// <summary>
  /// Example: level 10 gives 30 + 10 * 2 = 50 damage.
  /// </summary>
  void Add_Level_Dame() {
    start_Dame_Player = 30 + (current_Dame_Level * 2);
  }

  /// <summary>
  /// Each level from 1 to 6 cuts the cooldown by 3 seconds and raises the mana cost. Level 0, or
  /// any level above 6, keeps the Awake default of 8 seconds and a cost of 0.
  /// </summary>
  void Add_Level_Skill_1() {
    switch (current_Skill_1_Level) {
      case 1:
      time_Skill_1 = 25f;
      mana_Need_For_Skill_1 = 10;
      break;
      case 2:
      time_Skill_1 = 22f;
      mana_Need_For_Skill_1 = 20;
      break;
      case 3:
      time_Skill_1 = 19f;
      mana_Need_For_Skill_1 = 35;
      break;
      case 4:
      time_Skill_1 = 16f;
      mana_Need_For_Skill_1 = 50;
      break;
      case 5:
      time_Skill_1 = 13f;
      mana_Need_For_Skill_1 = 65;
      break;
      case 6:
      time_Skill_1 = 10f;
      mana_Need_For_Skill_1 = 80;
      break;
    }
  }

  /// <summary>
  /// Level 0 sets the cooldown and cost but leaves the skill 2 button and image as they were.
  /// Levels 1 to 6 also enable them, and levels outside 0 to 6 change nothing.
  /// </summary>
  void Add_Level_Skill_2() {
    switch (current_Skill_2_Level) {
      case 0:
      time_Skill_2 = 25f;
      mana_Need_For_Skill_2 = 10;
      break;
      case 1:
      time_Skill_2 = 23f;
      mana_Need_For_Skill_2 = 20;
      skill_2_3_Button[0].enabled = true;
      skill_2_3_Image[0].enabled = true;
      break;
      case 2:
      time_Skill_2 = 21f;
      mana_Need_For_Skill_2 = 30;
      skill_2_3_Button[0].enabled = true;
      skill_2_3_Image[0].enabled = true;
      break;
      case 3:
      time_Skill_2 = 18f;
      mana_Need_For_Skill_2 = 45;
      skill_2_3_Button[0].enabled = true;
      skill_2_3_Image[0].enabled = true;
      break;
      case 4:
      time_Skill_2 = 15f;
      mana_Need_For_Skill_2 = 60;
      skill_2_3_Button[0].enabled = true;
      skill_2_3_Image[0].enabled = true;
      break;
      case 5:
      time_Skill_2 = 12f;
      mana_Need_For_Skill_2 = 75;
      skill_2_3_Button[0].enabled = true;
      skill_2_3_Image[0].enabled = true;
      break;
      case 6:
      time_Skill_2 = 9f;
      mana_Need_For_Skill_2 = 90;
      skill_2_3_Button[0].enabled = true;
      skill_2_3_Image[0].enabled = true;
      break;
    }
  }

  /// <summary>
  /// Follows the same pattern as skill 2 but uses index 1 of the button and image arrays, with
  /// longer cooldowns and higher costs.
  /// </summary>
  void Add_Level_Skill_3() {
    switch (current_Skill_3_Level) {
      case 0:
      time_Skill_3 = 35f;
      mana_Need_For_Skill_3 = 20;
      break;
      case 1:
      time_Skill_3 = 32f;
      mana_Need_For_Skill_3 = 35;
      skill_2_3_Button[1].enabled = true;
      skill_2_3_Image[1].enabled = true;
      break;
      case 2:
      time_Skill_3 = 29f;
      mana_Need_For_Skill_3 = 50;
      skill_2_3_Button[1].enabled = true;
      skill_2_3_Image[1].enabled = true;
      break;
      case 3:
      time_Skill_3 = 26f;
      mana_Need_For_Skill_3 = 70;
      skill_2_3_Button[1].enabled = true;
      skill_2_3_Image[1].enabled = true;
      break;
      case 4:
      time_Skill_3 = 23f;
      mana_Need_For_Skill_3 = 90;
      skill_2_3_Button[1].enabled = true;
      skill_2_3_Image[1].enabled = true;
      break;
      case 5:
      time_Skill_3 = 19f;
      mana_Need_For_Skill_3 = 120;
      skill_2_3_Button[1].enabled = true;
      skill_2_3_Image[1].enabled = true;
      break;
      case 6:
      time_Skill_3 = 15f;
      mana_Need_For_Skill_3 = 150;
      skill_2_3_Button[1].enabled = true;
      skill_2_3_Image[1].enabled = true;
      break;
    }
  }

  /// <summary>
  /// Levels 1 to 6 run from 40 seconds for 30 mana down to 20 seconds for 200 mana. Level 0 keeps
  /// the Awake default of 10 seconds and a cost of 0.
  /// </summary>
  void Add_Level_Spect_Skill() {
    switch (current_Combo_Level) {
      case 1:
      Time_Spect_Combo = 40f;
      mana_Need_For_Spect_Combo = 30;
      break;
      case 2:
      Time_Spect_Combo = 36f;
      mana_Need_For_Spect_Combo = 50;
      break;
      case 3:
      Time_Spect_Combo = 32f;
      mana_Need_For_Spect_Combo = 80;
      break;
      case 4:
      Time_Spect_Combo = 28f;
      mana_Need_For_Spect_Combo = 110;
      break;
      case 5:
      Time_Spect_Combo = 24f;
      mana_Need_For_Spect_Combo = 150;
      break;
      case 6:
      Time_Spect_Combo = 20f;
      mana_Need_For_Spect_Combo = 200;
      break;
    }
  }

  /// <summary>
  /// Of the hit kinds only 3, 4 and 5 have an effect, and other values are ignored.
  /// </summary>
  public void Add_Dame_Player_Hit_Dame(int kind_Hit, int dame) {
    // Hit_Enemy
    if (gameControll.isLost_Win) {
      return;
    }
    if (is_Player_Death) {
      return;
    }
    // A running dash makes the player immune; this is checked before the hit kind is even read.
    if (isDash_Active) {
      return;
    }
    // Health always drops first. Kind 3 knocks the player back only when the hit is fatal, while
    // kinds 4 and 5 also knock back on non-fatal hits.
    switch (kind_Hit) {
      case 3: // Dame Normal
      current_Player_Health = current_Player_Health - dame;
      slider_Player_Health.value = current_Player_Health;
      if (current_Player_Health <= 0) {
        current_Player_Health = 0;
        slider_Player_Health.value = current_Player_Health;
        ani.SetTrigger("Fall_Hit_Dame");
        // Knockback direction follows the boss's facing, not the two positions. A boss with
        // negative x scale sends the player right at 10 units/s with scale 1; otherwise the player
        // goes left with scale -1.
        if (boss_Object.transform.localScale.x < 0f) {
          transform.localScale = new Vector3(1f, 1f, 1f);
          rb.velocity = Vector2.right * 10f;
        }
        else {
          transform.localScale = new Vector3(-1f, 1f, 1f);
          rb.velocity = Vector2.left * 10f;
        }
        // Setting isLost_Win stops Update and every action gate from the next call onward.
        is_Player_Death = true;
        gameControll.isLost_Win = true;
      }
      break;
      case 4: // Dame op
      current_Player_Health = current_Player_Health - dame;
      slider_Player_Health.value = current_Player_Health;
      if (current_Player_Health <= 0) {
        current_Player_Health = 0;
        slider_Player_Health.value = current_Player_Health;
        is_Player_Death = true;
        gameControll.isLost_Win = true;
        ani.SetTrigger("Fall_Hit_Dame");
        if (boss_Object.transform.localScale.x < 0f) {
          transform.localScale = new Vector3(1f, 1f, 1f);
          rb.velocity = Vector2.right * 10f;
        }
        else {
          transform.localScale = new Vector3(-1f, 1f, 1f);
          rb.velocity = Vector2.left * 10f;
        }
      } else {
        // Health has already dropped here, so a player who is hurt or mid-skill still takes the
        // damage but gets no second knockback. is_Player_Death is always false in this branch
        // because of the early return above.
        if ((!is_Player_Death) && (is_Player_Hurt)) {
          return;
        }
        if (isSkill) {
          return;
        }
        ani.SetTrigger("Fall_Hit_Dame");
        if (boss_Object.transform.localScale.x < 0f) {
          transform.localScale = new Vector3(1f, 1f, 1f);
          rb.velocity = Vector2.right * 10f;
        }
        else {
          transform.localScale = new Vector3(-1f, 1f, 1f);
          rb.velocity = Vector2.left * 10f;
        }
        // Marks the player hurt, which blocks movement and actions until Player_End_Hurt_Combo
        // clears it. The held movement flags are dropped so the player does not walk on once the
        // hurt state ends.
        is_Player_Hurt = true;  
        isMove_Left = false;
        isMove_Right = false;
      }
      break;
      case 5: // Dame Combo
      // A combo hit is handled exactly like kind 4: the same damage, the same death check and the
      // same knockback rules.
      current_Player_Health = current_Player_Health - dame;
      slider_Player_Health.value = current_Player_Health;
      if (current_Player_Health <= 0) {
        current_Player_Health = 0;
        slider_Player_Health.value = current_Player_Health;
        is_Player_Death = true;
        gameControll.isLost_Win = true;
        ani.SetTrigger("Fall_Hit_Dame");
        if (boss_Object.transform.localScale.x < 0f) {
          transform.localScale = new Vector3(1f, 1f, 1f);
          rb.velocity = Vector2.right * 10f;
        }
        else {
          transform.localScale = new Vector3(-1f, 1f, 1f);
          rb.velocity = Vector2.left * 10f;
        }
      } else {
        if ((!is_Player_Death) && (is_Player_Hurt)) {
          return;
        }
        if (isSkill) {
          return;
        }
        ani.SetTrigger("Fall_Hit_Dame");
        if (boss_Object.transform.localScale.x < 0f) {
          transform.localScale = new Vector3(1f, 1f, 1f);
          rb.velocity = Vector2.right * 10f;
        }
        else {
          transform.localScale = new Vector3(-1f, 1f, 1f);
          rb.velocity = Vector2.left * 10f;
        }
        is_Player_Hurt = true;  
        isMove_Left = false;
        isMove_Right = false;
      }
      break;
    }
  }

  /// <summary>
  /// Each frame it clamps the position, advances every running cooldown, then moves the player only
  /// when no state blocks it.
  /// </summary>
  void Update() {
    // Clamping before the game-over and death checks keeps the knockback velocity from pushing the
    // body out of bounds after the fight ends.
    Make_Player_In_Zone();
    // Check Won or Lost
    if (gameControll.isLost_Win) {
      return;
    }
    if (is_Player_Death) {
      return;
    }
    Make_Player_In_Zone();
    // check time skill
    if (isTime_Skill_1) {
      // Each cooldown fills its image by deltaTime / length per frame. For example, a 25 second
      // cooldown gains 0.04 per second and reaches 1 after about 25 seconds. The displayed number
      // is the remaining time truncated by the int cast, so 24.6 shows as 24. Image.fillAmount is
      // clamped to 1, which is what lets the equality check end the cooldown.
      skill_1_Image.fillAmount += (1f / time_Skill_1) * Time.deltaTime;
      time_Skill_for_Active[0] -= Time.deltaTime;
      int_Time_Skill_For_Active[0] = (int) time_Skill_for_Active[0];
      text_Time_Skill_For_Active[0].text = "" + int_Time_Skill_For_Active[0];
      if (skill_1_Image.fillAmount == 1f) {
        isTime_Skill_1 = false;
        text_Time_Skill_For_Active[0].enabled = false;
      }
    }  
    if (isTime_Skill_2) {
      skill_2_Image.fillAmount += (1f / time_Skill_2) * Time.deltaTime;
      time_Skill_for_Active[1] -= Time.deltaTime;
      int_Time_Skill_For_Active[1] = (int) time_Skill_for_Active[1];
      text_Time_Skill_For_Active[1].text = "" + int_Time_Skill_For_Active[1];
      if (skill_2_Image.fillAmount == 1f) {
        isTime_Skill_2 = false;
        text_Time_Skill_For_Active[1].enabled = false;
      }
    }  
    if (isTime_Skill_3) {
      skill_3_Image.fillAmount += (1f / time_Skill_3) * Time.deltaTime;
      time_Skill_for_Active[2] -= Time.deltaTime;
      int_Time_Skill_For_Active[2] = (int) time_Skill_for_Active[2];
      text_Time_Skill_For_Active[2].text = "" + int_Time_Skill_For_Active[2];
      if (skill_3_Image.fillAmount == 1f) {
        isTime_Skill_3 = false;
        text_Time_Skill_For_Active[2].enabled = false;
      }
    }  
    if (isTime_Dash) {
      dash_Image.fillAmount += (1f / time_Dash) * Time.deltaTime;
      time_Skill_for_Active[3] -= Time.deltaTime;
      int_Time_Skill_For_Active[3] = (int) time_Skill_for_Active[3];
      text_Time_Skill_For_Active[3].text = "" + int_Time_Skill_For_Active[3];
      if (dash_Image.fillAmount == 1f) {
        isTime_Dash = false;
        text_Time_Skill_For_Active[3].enabled = false;
      }
    }
    if (isTime_Spect_Combo) {
      spect_Combo_Image.fillAmount += (1f / Time_Spect_Combo) * Time.deltaTime;
      time_Skill_for_Active[4] -= Time.deltaTime;
      int_Time_Skill_For_Active[4] = (int) time_Skill_for_Active[4];
      text_Time_Skill_For_Active[4].text = "" + int_Time_Skill_For_Active[4];
      // When the special combo meter fills, its aura animator moves to Level_2;
      // Add_Spect_Combo_Player_Boss sets it back to Idle on use.
      if (spect_Combo_Image.fillAmount == 1f) {
        isTime_Spect_Combo = false;
        text_Time_Skill_For_Active[4].enabled = false;
        spect_Combo_Aura.SetTrigger("Level_2");
      }
    }
    // When playe is not begin
    if (!is_Player_Begin) {
      return;
    }
    // Check hurt
    if (is_Player_Hurt) {
      return;
    }
    // Check skill
    if (isSkill) {
      return;
    }
    // Check Attack combo
    if (isAttack_Combo) {
      return;
    }
    // check move
    if (isMove_Right && !isMove_Left) {
      transform.localScale = new Vector3(-1f, 1f, 1f);
      transform.position += Vector3.right * moveSpeed * Time.deltaTime;
    }
    if ((!isMove_Right) && (isMove_Left)) {
      transform.localScale = new Vector3(1f, 1f, 1f);
      transform.position += Vector3.left * moveSpeed * Time.deltaTime;
    }
    if ((isMove_Left) || (isMove_Right)) {
      ani.SetBool("Run", true);
    }
    if ((!isMove_Left) && (!isMove_Right)) {
      ani.SetBool("Run", false);
    }
    Make_Player_In_Zone();
  }

  /// <summary>
  /// Limits x to -9.5..9.5 and y to -7.85..30, and forces z to 0.
  /// </summary>
  void Make_Player_In_Zone() {
    transform.position = new Vector3(Mathf.Clamp(transform.position.x, -9.5f, 9.5f), Mathf.Clamp(transform.position.y, -7.85f, 30f), 0f);
  }

  /// <summary>
  /// Starts a dash when no gate blocks it and the dash cooldown is idle. The body moves at five
  /// times moveSpeed, 35 units/s by default, in the facing direction until End_Dash stops it, and
  /// hits are ignored meanwhile.
  /// </summary>
  public void Dash_Player() {
    // Check Won or Lost
    if (gameControll.isLost_Win) {
      return;
    }
    // Check Player Death
    if (is_Player_Death) {
      return;
    }
    // When playe is not begin
    if (!is_Player_Begin) {
      return;
    }
    // Check hurt
    if (is_Player_Hurt) {
      return;
    }
    // Check skill
    if (isSkill) {
      return;
    }
    // Check Attack combo
    if (isAttack_Combo) {
      return;
    }
    // check skill dash
    if (isTime_Dash) {
      return;
    }
    rb.velocity = Vector3.zero;
    isSkill = true;
    isTime_Dash = true;
    dash_Image.fillAmount = 0f;
    ani.SetTrigger("Dash");
    isDash_Active = true;
    time_Skill_for_Active[3] = time_Dash;
    text_Time_Skill_For_Active[3].enabled = true;
    if (transform.localScale.x < 0f) {
      rb.velocity = Vector2.right * moveSpeed * 5f;
    }
    if (transform.localScale.x > 0f) {
      rb.velocity = Vector2.left * moveSpeed * 5f;
    }
    // Stop before Play restarts the clip from the beginning, even if the same clip is already
    // playing; every sound call in the class uses this pattern.
    audi.clip = clip_Audi[1];
    audi.Stop();
    audi.Play();
  }

  /// <summary>
  /// Ends the dash: stops the body and clears both isSkill and the damage immunity, while the dash
  /// cooldown keeps running.
  /// </summary>
  public void End_Dash() {
    rb.velocity = Vector2.zero;
    isSkill = false;
    isDash_Active = false;
    ani.SetTrigger("Idle");
  }

  /// <summary>
  /// The press and release handlers only set flags; Update does the moving.
  /// </summary>
  public void Down_Move_Left() {
    isMove_Left = true;
  }

  public void Up_Move_Left() {
    isMove_Left = false;
  }

  public void Down_Move_Right() {
    isMove_Right = true;
  }

  public void Up_Move_Right() {
    isMove_Right = false;
  }

  /// <summary>
  /// The first press starts stage 1. Each later press raises score_Attack only to the value the
  /// current stage expects, so at most one press per stage is kept. Example: four quick presses
  /// play Attack 1, then hold score_Attack at 1 during stage 1, 2 once stage 2 starts, and 3 once
  /// stage 3 starts.
  /// </summary>
  public void Attack_Combo_Player() {
    // Check Won or Lost
    if (gameControll.isLost_Win) {
      return;
    }
    // Check Player Death
    if (is_Player_Death) {
      return;
    }
    // When playe is not begin
    if (!is_Player_Begin) {
      return;
    }
    // Check hurt
    if (is_Player_Hurt) {
      return;
    }
    // Check skill
    if (isSkill) {
      return;
    }
    // Any attack press roots the player and drops the held movement flags.
    rb.velocity = Vector3.zero;
    isMove_Left = false;
    isMove_Right = false;
    if (isAttack_Combo == false) {
      isAttack_Combo = true;
      ani.SetTrigger("Attack 1");
    } else {
      if (isAttack_NextCombo == false) {
        if (score_Attack == 0) {
          score_Attack = 1;
        }
      } else {
        if (isAttack_LastCombo == false) {
          if (score_Attack == 1) {
            score_Attack = 2;
          }
        } else {
          if (score_Attack == 2) {
            score_Attack = 3;
          }
        }
      }
    }  
  }

  /// <summary>
  /// With score_Attack 0 no extra press was stored, so isSkill is set to block input until
  /// End_Attack_4 or Player_End_Hurt_Combo clears the chain. With 1 it starts stage 2; other values
  /// do nothing.
  /// </summary>
  public void Check_Combo_2() {
    switch (score_Attack) {
      case 0:
      isSkill = true;
      break;
      case 1:
      ani.SetTrigger("Attack 2");
      isAttack_NextCombo = true;
      break;
    }
  }

  /// <summary>
  /// Same decision one stage later: a count of 1 stops the chain and a count of 2 starts stage 3.
  /// </summary>
  public void Check_Combo_3() {
    switch (score_Attack) {
      case 1:
      isSkill = true;
      break;
      case 2:
      ani.SetTrigger("Attack 3");
      isAttack_LastCombo = true;
      break;
    }
  }

  /// <summary>
  /// A count of 2 stops the chain and a count of 3 plays the final stage.
  /// </summary>
  public void Check_Combo_4() {
    switch (score_Attack) {
      case 2:
      isSkill = true;
      break;
      case 3:
      ani.SetTrigger("Attack 4");
      break;
    }
  }

  /// <summary>
  /// Resets every chain flag and the press count to their starting values, clears isSkill and
  /// returns to Idle.
  /// </summary>
  public void End_Attack_4() {
    isSkill = false;
    isAttack_Combo = false;
    isAttack_NextCombo = false;
    isAttack_LastCombo = false;
    ani.SetTrigger("Idle");
    score_Attack = 0;
  }

  /// <summary>
  /// Starts the guard. Unlike the other actions it checks neither is_Player_Begin nor a cooldown,
  /// and isSkill stays set until an end method such as EndSkill clears it.
  /// </summary>
  public void Defen_Player() {
    // Check Won or Lost
    if (gameControll.isLost_Win) {
      return;
    }
    // Check Player Death
    if (is_Player_Death) {
      return;
    }
    // Check hurt
    if (is_Player_Hurt) {
      return;
    }
    // Check skill
    if (isSkill) {
      return;
    }
    // Check Attack combo
    if (isAttack_Combo) {
      return;
    }
    rb.velocity = Vector3.zero;
    isSkill = true;
    ani.SetTrigger("Defe");
  }

  /// <summary>
  /// After the shared gate, skill 1 needs an idle cooldown and enough mana. Example: with 100 mana,
  /// the level 3 cost of 35 leaves 65 and starts a 19 second cooldown.
  /// </summary>
  public void Skill_1() {
    // Check Won or Lost
    if (gameControll.isLost_Win) {
      return;
    }
    // Check Player Death
    if (is_Player_Death) {
      return;
    }
    // When playe is not begin
    if (!is_Player_Begin) {
      return;
    }
    // Check hurt
    if (is_Player_Hurt) {
      return;
    }
    // Check skill
    if (isSkill) {
      return;
    }
    // Check Attack combo
    if (isAttack_Combo) {
      return;
    }
    // check skill 1
    if (isTime_Skill_1) {
      return;
    }
    // check mana skill
    if(current_Player_mana < mana_Need_For_Skill_1) {
      return;
    }
    current_Player_mana = current_Player_mana - mana_Need_For_Skill_1;
    slider_Player_mana.value = current_Player_mana;
    rb.velocity = Vector3.zero;
    isSkill = true;
    isTime_Skill_1 = true;
    skill_1_Image.fillAmount = 0f;
    ani.SetTrigger("Skill_1");
    time_Skill_for_Active[0] = time_Skill_1;
    text_Time_Skill_For_Active[0].enabled = true;
  }

  /// <summary>
  /// Runs the same flow as Skill_1, using the skill 2 cost, cooldown slot 1 and the Skill_2
  /// trigger.
  /// </summary>
  public void Skill_2() {
    // Check Won or Lost
    if (gameControll.isLost_Win) {
      return;
    }
    // Check Player Death
    if (is_Player_Death) {
      return;
    }
    // When playe is not begin
    if (!is_Player_Begin) {
      return;
    }
    // Check hurt
    if (is_Player_Hurt) {
      return;
    }
    // Check skill
    if (isSkill) {
      return;
    }
    // Check Attack combo
    if (isAttack_Combo) {
      return;
    }
    // check skill 2
    if (isTime_Skill_2) {
      return;
    }
    // check mana skill
    if(current_Player_mana < mana_Need_For_Skill_2) {
      return;
    }
    current_Player_mana = current_Player_mana - mana_Need_For_Skill_2;
    slider_Player_mana.value = current_Player_mana;
    rb.velocity = Vector3.zero;
    isSkill = true;
    isTime_Skill_2 = true;
    skill_2_Image.fillAmount = 0f;
    ani.SetTrigger("Skill_2");
    time_Skill_for_Active[1] = time_Skill_2;
    text_Time_Skill_For_Active[1].enabled = true;
  }

  /// <summary>
  /// Runs the same flow as Skill_1, using the skill 3 cost, cooldown slot 2 and the Skill_3
  /// trigger.
  /// </summary>
  public void Skill_3() {
    // Check Won or Lost
    if (gameControll.isLost_Win) {
      return;
    }
    // Check Player Death
    if (is_Player_Death) {
      return;
    }
    // When playe is not begin
    if (!is_Player_Begin) {
      return;
    }
    // Check hurt
    if (is_Player_Hurt) {
      return;
    }
    // Check skill
    if (isSkill) {
      return;
    }
    // Check Attack combo
    if (isAttack_Combo) {
      return;
    }
    // check skill 3
    if (isTime_Skill_3) {
      return;
    }
    // check mana skill
    if(current_Player_mana < mana_Need_For_Skill_3) {
      return;
    }
    current_Player_mana = current_Player_mana - mana_Need_For_Skill_3;
    slider_Player_mana.value = current_Player_mana;
    rb.velocity = Vector3.zero;
    isSkill = true;
    isTime_Skill_3 = true;
    skill_3_Image.fillAmount = 0f;
    ani.SetTrigger("Skill_3");
    time_Skill_for_Active[2] = time_Skill_3;
    text_Time_Skill_For_Active[2].enabled = true;
  }

  /// <summary>
  /// Starts the special combo. It spends mana, restarts the cooldown, resets the aura to Idle,
  /// tells the boss to begin its side, and saves the current position for EndCombo to restore.
  /// </summary>
  public void Add_Spect_Combo_Player_Boss() {
    // Check Won or Lost
    if (gameControll.isLost_Win) {
      return;
    }
    // Check Player Death
    if (is_Player_Death) {
      return;
    }
    // When playe is not begin
    if (!is_Player_Begin) {
      return;
    }
    // Check hurt
    if (is_Player_Hurt) {
      return;
    }
    // Check skill
    if (isSkill) {
      return;
    }
    // Check Attack combo
    if (isAttack_Combo) {
      return;
    }
    // check skill
    if (isTime_Spect_Combo) {
      return;
    }
    // check mana skill
    if(current_Player_mana < mana_Need_For_Spect_Combo) {
      return;
    }
    current_Player_mana = current_Player_mana - mana_Need_For_Spect_Combo;
    slider_Player_mana.value = current_Player_mana;
    rb.velocity = Vector3.zero;
    isSkill = true;
    isTime_Spect_Combo = true;
    spect_Combo_Aura.SetTrigger("Idle");
    spect_Combo_Image.fillAmount = 0f;
    ani.SetTrigger("Begin_Spect_Combo");
    boss_Comtroll.Add_Begin_Boss_Spect_Combo();
    this_Player_Current_Pos = transform.position;
    time_Skill_for_Active[4] = Time_Spect_Combo;
    text_Time_Skill_For_Active[4].enabled = true;
  }

  /// <summary>
  /// Places the player 1.5 units to a random side of the boss, facing it, and picks the animation
  /// by which half of the stage the boss is in. Combo_1 plays when the player lands on the side
  /// away from x = 0, and Combo_2_1 when toward it. Example: with the boss at x = 3, side 1 puts
  /// the player at 4.5 with scale 1 and plays Combo_1; with the boss at x = -3, side 1 puts the
  /// player at -1.5 and plays Combo_2_1.
  /// </summary>
  public void Check_Spect_Combo_Player_Boss(int random_Side = 0) {
    // Give Direction if boss on x is 0 f
    if (boss_Object.transform.position.x >= 0f) {
      // Random.Range with int bounds excludes the upper bound, so random_Side is always 1 or 2
      // and exactly one branch below runs.
      random_Side = Random.Range(1, 3);
      if (random_Side == 1) {
        transform.position = new Vector3(boss_Object.transform.position.x + 1.5f, transform.position.y, 0f);
        transform.localScale = new Vector3(1f, 1f, 1f);
        ani.SetTrigger("Combo_1");
      }
      if (random_Side == 2) {
        transform.position = new Vector3(boss_Object.transform.position.x - 1.5f, transform.position.y, 0f);
        transform.localScale = new Vector3(-1f, 1f, 1f);
        ani.SetTrigger("Combo_2_1");
      }
    }
    else {
      random_Side = Random.Range(1, 3);
      if (random_Side == 1) {
        transform.position = new Vector3(boss_Object.transform.position.x + 1.5f, transform.position.y, 0f);
        transform.localScale = new Vector3(1f, 1f, 1f);
        ani.SetTrigger("Combo_2_1");
      }
      if (random_Side == 2) {
        transform.position = new Vector3(boss_Object.transform.position.x - 1.5f, transform.position.y, 0f);
        transform.localScale = new Vector3(-1f, 1f, 1f);
        ani.SetTrigger("Combo_1");
      }
    }
  }

  /// <summary>
  /// Starts the next power-up stage when one remains. It is allowed only while score_Level_Saiyan
  /// is below the saved level, so a saved level of 2 permits two stages per fight.
  /// </summary>
  public void Saiyan_Power_Level_Up() {
    // Check Won or Lost
    if (gameControll.isLost_Win) {
      return;
    }
    // Check Player Death
    if (is_Player_Death) {
      return;
    }
    // When playe is not begin
    if (!is_Player_Begin) {
      return;
    }
    // Check hurt
    if (is_Player_Hurt) {
      return;
    }
    // Check skill
    if (isSkill) {
      return;
    }
    // Check Attack combo
    if (isAttack_Combo) {
      return;
    }
    if (score_Level_Saiyan >= current_Saiya_Level) {
      return;
    }
    isSkill = true;
    rb.velocity = Vector3.zero;
    ani.SetTrigger("Saiyan_Level_Up");
    audi.clip = clip_Audi[7];
    audi.Stop();
    audi.Play();
  }

  /// <summary>
  /// Applies the next stage and advances score_Level_Saiyan. Each stage sets health and mana to a
  /// new full maximum built from the base values, multiplies base damage, and swaps the animator
  /// controller. Example: a base of 760 health, 120 mana and 34 damage becomes 1760, 320 and 68 at
  /// stage 1, then 3260, 470 and 102 at stage 2. At stage 4 no case matches and only End_Saiyan
  /// fires.
  /// </summary>
  public void Check_Saiyan_Level_Up() {
    switch (score_Level_Saiyan) {
      case 0:
      current_Player_Health = start_Health + 1000;
      slider_Player_Health.maxValue = current_Player_Health;
      slider_Player_Health.value = current_Player_Health;

      current_Player_mana = start_Mana + 200;
      slider_Player_mana.maxValue = current_Player_mana;
      slider_Player_mana.value = current_Player_mana;

      current_Dame_Player = start_Dame_Player * 2;
      current_Dame_Text.text = "" + current_Dame_Player;
      switch (character_Selected) {
        case 1:
        ani.runtimeAnimatorController = Resources.Load("Player_Animation/Z_Goku_SS1/G_1_Player_Controller") as RuntimeAnimatorController;
        break;
        case 2:
        ani.runtimeAnimatorController = Resources.Load("Player_Animation/Z_Vegita_SS1/V_1_Player_Controller") as RuntimeAnimatorController;
        break;
        case 3:
        ani.runtimeAnimatorController = Resources.Load("Player_Animation/Z_Trunks_SS1/T_1_Player_Controller") as RuntimeAnimatorController;
        break;
      }   
      score_Level_Saiyan = 1;
      break;
      case 1:
      current_Player_Health = start_Health + 2500;
      slider_Player_Health.maxValue = current_Player_Health;
      slider_Player_Health.value = current_Player_Health;

      current_Player_mana = start_Mana + 350;
      slider_Player_mana.maxValue = current_Player_mana;
      slider_Player_mana.value = current_Player_mana;

      current_Dame_Player = start_Dame_Player * 3;
      current_Dame_Text.text = "" + current_Dame_Player;
      switch (character_Selected) {
        case 1:
        ani.runtimeAnimatorController = Resources.Load("Player_Animation/Z_Goku_SS2/G_2_Player_Controller") as RuntimeAnimatorController;
        break;
        case 2:
        ani.runtimeAnimatorController = Resources.Load("Player_Animation/Z_Vegita_SS2/V_2_Player_Controller") as RuntimeAnimatorController;
        break;
        case 3:
        ani.runtimeAnimatorController = Resources.Load("Player_Animation/Z_Trunks_SS2/T_2_Player_Controller") as RuntimeAnimatorController;
        break;
      }   
      score_Level_Saiyan = 2;
      break;
      case 2:
      current_Player_Health = start_Health + 4000;
      slider_Player_Health.maxValue = current_Player_Health;
      slider_Player_Health.value = current_Player_Health;

      current_Player_mana = start_Mana + 500;
      slider_Player_mana.maxValue = current_Player_mana;
      slider_Player_mana.value = current_Player_mana;

      current_Dame_Player = start_Dame_Player * 4;
      current_Dame_Text.text = "" + current_Dame_Player;
      switch (character_Selected) {
        case 1:
        ani.runtimeAnimatorController = Resources.Load("Player_Animation/Z_Goku_SS3/G_3_Player_Controller") as RuntimeAnimatorController;
        break;
        case 2:
        ani.runtimeAnimatorController = Resources.Load("Player_Animation/Z_Vegita_SS3/V_3_Player_Controller") as RuntimeAnimatorController;
        break;
        case 3:
        ani.runtimeAnimatorController = Resources.Load("Player_Animation/Z_Trunks_SS3/T_3_Player_Controller") as RuntimeAnimatorController;
        break;
      }   
      score_Level_Saiyan = 3;
      break;
      case 3:
      current_Player_Health = start_Health + 7000;
      slider_Player_Health.maxValue = current_Player_Health;
      slider_Player_Health.value = current_Player_Health;

      current_Player_mana = start_Mana + 800;
      slider_Player_mana.maxValue = current_Player_mana;
      slider_Player_mana.value = current_Player_mana;

      current_Dame_Player = start_Dame_Player * 5;
      current_Dame_Text.text = "" + current_Dame_Player;
      switch (character_Selected) {
        case 1:
        ani.runtimeAnimatorController = Resources.Load("Player_Animation/Z_Goku_SS4/G_4_Player_Controller") as RuntimeAnimatorController;
        break;
        case 2:
        ani.runtimeAnimatorController = Resources.Load("Player_Animation/Z_Vegita_SS4/V_4_Player_Controller") as RuntimeAnimatorController;
        break;
        case 3:
        ani.runtimeAnimatorController = Resources.Load("Player_Animation/Z_Trunks_SS4/T_4_Player_Controller") as RuntimeAnimatorController;
        break;
      }   
      score_Level_Saiyan = 4;
      break;
    }
    // Set after the controller swap, so the trigger reaches the new controller.
    ani.SetTrigger("End_Saiyan");
  }

  /// <summary>
  /// Clears isSkill and returns to Idle; any cooldown started by the skill keeps running in Update.
  /// </summary>
  public void EndSkill() {
    ani.SetTrigger("Idle");
    isSkill = false;
  }

  /// <summary>
  /// Places the next pooled ball beside the player with a small random offset, copies the player's
  /// facing, and sets speed -20 for positive scale or 20 otherwise. The ring index then advances
  /// and wraps, so a pool of 3 uses slots 0, 1, 2, 0.
  /// </summary>
  public void Add_Ball_Skill() {
    if (transform.localScale.x > 0f) {
      ball_Object[score_Ball].transform.position = new Vector3(transform.position.x + Random.Range(0f, 0.5f), transform.position.y + Random.Range(-0.5f, 0.5f), 0f);
      ball_Object[score_Ball].transform.localScale = new Vector3(1f, 1f, 1f);
      ball_Con[score_Ball].speed = -20;
      ball_Object[score_Ball].SetActive(true);
      score_Ball++;
    } else {
      ball_Object[score_Ball].transform.position = new Vector3(transform.position.x - Random.Range(0f, 0.5f), transform.position.y + Random.Range(-0.5f, 0.5f), 0f);
      ball_Object[score_Ball].transform.localScale = new Vector3(-1f, 1f, 1f);
      ball_Con[score_Ball].speed = 20;
      ball_Object[score_Ball].SetActive(true);
      score_Ball++;
    }
    if (score_Ball >= ball_Object.Length) {
      score_Ball = 0;
    }
    audi.clip = clip_Audi[6];
    audi.Stop();
    audi.Play();
  }

  /// <summary>
  /// Opens special combo 1 with an 8 damage hit. If the boss already reports
  /// is_Get_Combo_Player_Active, only the hit and sound happen. Otherwise the boss step counter is
  /// reset to 0, the boss is told the facing (true for negative scale), and the first effect goes
  /// at the mirrored offset.
  /// </summary>
  public void Add_Combo_1_Animation() {
    boss_Comtroll.isHurt_Boss = true;
    boss_Comtroll.Add_Dame_Player_Hit_Boss(8);
    audi.clip = clip_Audi[4];
    audi.Stop();
    audi.Play();
    if (boss_Comtroll.is_Get_Combo_Player_Active) {
      return;
    }
    boss_Comtroll.number_Boss_Vector_Combo = 0;
    if (transform.localScale.x < 0f) {
      boss_Comtroll.Add_Combo(true);
      player_Combo = 1;
      effect_Combo_Control.Add_Effect_Combo(new Vector3(transform.position.x - pos_Effect_Combo_1[0].x, transform.position.y - pos_Effect_Combo_1[0].y));
    } else {
      boss_Comtroll.Add_Combo(false);
      player_Combo = 1;
      effect_Combo_Control.Add_Effect_Combo(new Vector3(transform.position.x + pos_Effect_Combo_1[0].x, transform.position.y - pos_Effect_Combo_1[0].y));
    }
  }

  /// <summary>
  /// Advances combo 1 by the boss's step counter. Steps 2 and 3 each hit for 8 with effects at
  /// offsets 1 and 2. Step 4 hits for 8, applies Add_Combo_1_Vector and plays clip 2. Any other
  /// step only knocks the boss down, with no damage.
  /// </summary>
  public void Add_next_Step_Combo() {
    switch (boss_Comtroll.number_Boss_Vector_Combo) {
      case 2:
      boss_Ani.SetTrigger("Hit_Dame_Fly_Line");
      boss_Comtroll.is_Next_Combo = true;
      boss_Comtroll.Add_Dame_Player_Hit_Boss(8);
      audi.clip = clip_Audi[4];
      audi.Stop();
      audi.Play();
      if (transform.localScale.x < 0f) {
        effect_Combo_Control.Add_Effect_Combo(new Vector3(transform.position.x - pos_Effect_Combo_1[1].x, transform.position.y - pos_Effect_Combo_1[1].y));
      } else {
        effect_Combo_Control.Add_Effect_Combo(new Vector3(transform.position.x + pos_Effect_Combo_1[1].x, transform.position.y - pos_Effect_Combo_1[1].y));
      }
      break; 
      case 3:
      boss_Ani.SetTrigger("Hit_Dame_Fall_Cheo_Tren");
      boss_Comtroll.is_Next_Combo = true;
      boss_Comtroll.Add_Dame_Player_Hit_Boss(8);
      audi.clip = clip_Audi[4];
      audi.Stop();
      audi.Play();
      if (transform.localScale.x < 0f) {
        effect_Combo_Control.Add_Effect_Combo(new Vector3(transform.position.x - pos_Effect_Combo_1[2].x, transform.position.y - pos_Effect_Combo_1[2].y));
      } else {
        effect_Combo_Control.Add_Effect_Combo(new Vector3(transform.position.x + pos_Effect_Combo_1[2].x, transform.position.y - pos_Effect_Combo_1[2].y));
      }
      break; 
      case 4:
      boss_Ani.SetTrigger("Hit_Dame_Fall_Down");
      boss_Comtroll.Add_Combo_1_Vector();
      boss_Comtroll.is_Next_Combo = true;
      boss_Comtroll.Add_Dame_Player_Hit_Boss(8);
      audi.clip = clip_Audi[2];
      audi.Stop();
      audi.Play();
      break; 
      default:
      boss_Ani.SetTrigger("Hit_Dame_Fall_Down");
      boss_Comtroll.is_Next_Combo = true;
      break;
    }
  }

  /// <summary>
  /// Opens special combo 2 with an 8 damage hit, starts Combo_2_2 and the boss's step 0, and places
  /// the first effect at offset 0 mirrored by the current facing.
  /// </summary>
  public void Add_Combo_2_Animation() {
    boss_Comtroll.isHurt_Boss = true;
    boss_Comtroll.Add_Dame_Player_Hit_Boss(8);
    audi.clip = clip_Audi[4];
    audi.Stop();
    audi.Play();
    if (transform.localScale.x < 0f) {
      ani.SetTrigger("Combo_2_2");
      player_Combo = 2;
      boss_Comtroll.Add_Combo_2_Step_0();
      if (transform.localScale.x < 0f) {
        effect_Combo_Control.Add_Effect_Combo(new Vector3(transform.position.x - pos_Effect_Combo_2[0].x, transform.position.y + pos_Effect_Combo_2[0].y));
      } else {
        effect_Combo_Control.Add_Effect_Combo(new Vector3(transform.position.x + pos_Effect_Combo_2[0].x, transform.position.y + pos_Effect_Combo_2[0].y));
      }
    } else {
      ani.SetTrigger("Combo_2_2");
      player_Combo = 2;
      boss_Comtroll.Add_Combo_2_Step_0();
      if (transform.localScale.x < 0f) {
        effect_Combo_Control.Add_Effect_Combo(new Vector3(transform.position.x - pos_Effect_Combo_2[0].x, transform.position.y + pos_Effect_Combo_2[0].y));
      } else {
        effect_Combo_Control.Add_Effect_Combo(new Vector3(transform.position.x + pos_Effect_Combo_2[0].x, transform.position.y + pos_Effect_Combo_2[0].y));
      }
    }
  }

  /// <summary>
  /// Flips the player's facing by negating x scale; later effect offsets mirror by the new sign.
  /// </summary>
  public void Combo_2_Add_Player_poss() {
    transform.localScale = new Vector3(transform.localScale.x * -1f, 1f, 1f);
  }

  /// <summary>
  /// Moves the boss into its combo 2 step 2 and falling animation and places the second effect;
  /// this step deals no damage itself.
  /// </summary>
  public void Combo_2_Boss_Hit() {
    boss_Comtroll.Add_Combo_2_Step_2();
    boss_Ani.SetTrigger("Hit_Dame_Fall_Cheo_Tren");
    if (transform.localScale.x < 0f) {
      effect_Combo_Control.Add_Effect_Combo(new Vector3(transform.position.x - pos_Effect_Combo_2[1].x, transform.position.y + pos_Effect_Combo_2[1].y));
    } else {
      effect_Combo_Control.Add_Effect_Combo(new Vector3(transform.position.x + pos_Effect_Combo_2[1].x, transform.position.y + pos_Effect_Combo_2[1].y));
    }
  }

  /// <summary>
  /// Shows a punch effect at the player's x and facing, and deals an 8 damage hit to the boss.
  /// </summary>
  public void Add_Punch_Effect() {
    effect_Combo_Control.Add_Punch_Effect(transform.position.x, transform.localScale.x);  
    boss_Comtroll.Add_Dame_Player_Hit_Boss(8);
    audi.clip = clip_Audi[4];
    audi.Stop();
    audi.Play();
  }

  /// <summary>
  /// The sword effect is placed at the boss's position, not the player's.
  /// </summary>
  public void Add_Sword_Trunks_Effect_Combo_1() {
    effect_Combo_Control.Add_Trunks_Sword_Effect(boss_Object.transform.position);
  }

  /// <summary>
  /// Returns the player to the position saved when the special combo began, and clears isSkill.
  /// </summary>
  public void EndCombo() {
    ani.SetTrigger("End_Combo");
    transform.position = this_Player_Current_Pos;
    isSkill = false;
  }

  /// <summary>
  /// Branches on death: a living player plays Wake_Up, and a dead one hands over to
  /// gameControll.CheckLost.
  /// </summary>
  public void Check_Health_Player() {
    if (!is_Player_Death) {
      ani.SetTrigger("Wake_Up");
    } else {
      gameControll.CheckLost();
    }
  }

  public void Add_velocity_Zero_Death() {
    rb.velocity = Vector2.zero;
  }

  /// <summary>
  /// Returns hurt, combo number, attack chain and busy flag to their Awake values, so a chain or
  /// combo cut off by a hit does not leave input blocked.
  /// </summary>
  public void Player_End_Hurt_Combo() {
    ani.SetTrigger("Idle");
    isMove_Left = false;
    isMove_Right = false;
    is_Player_Hurt = false;
    player_Combo = 0;
    isAttack_Combo = false;
    isAttack_NextCombo = false;
    isAttack_LastCombo = false;
    score_Attack = 0;
    isSkill = false;
  }

  /// <summary>
  /// Opens input; until this runs, movement and most actions are refused.
  /// </summary>
  public void Load_Begin_Player_Active() {
    ani.SetTrigger("Summon_Player");
    is_Player_Begin = true;
  }

  /// <summary>
  /// Each sound helper only picks a fixed clip slot and restarts playback.
  /// </summary>
  public void Add_Sound_Summon_Player() {
    audi.clip = clip_Audi[0];
    audi.Stop();
    audi.Play();
  }

  public void Add_Sound_Sword_Hit() {
    audi.clip = clip_Audi[5];
    audi.Stop();
    audi.Play();
  }

  public void Add_Sound_Punch_Hit() {
    audi.clip = clip_Audi[4];
    audi.Stop();
    audi.Play();
  }

  public void Add_Sound_Skill_2() {
    audi.clip = clip_Audi[2];
    audi.Stop();
    audi.Play();
  }

  public void Add_Sound_Kame() {
    audi.clip = clip_Audi[3];
    audi.Stop();
    audi.Play();
  }

  /// <summary>
  /// Ends the power-up: hides saiyan_Object, switches to the new idle animation, and clears the
  /// isSkill set by Saiyan_Power_Level_Up.
  /// </summary>
  public void Add_Idle_New_Saiyan() {
    saiyan_Object.SetActive(false);
    ani.SetTrigger("Set_Idle_New_Animation");
    isSkill = false;
  }
}
