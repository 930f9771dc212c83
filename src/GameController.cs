/*
 * Runs one boss level. On wake it forces the camera aspect, restarts time and finds the tagged
 * player. It then spawns and configures the boss for the level number read from LevelController,
 * and sets that level's ball and point rewards and a random background. During play, the public
 * methods switch canvases, freeze or restart time for pause and resume, play sounds, and settle
 * the outcome. CheckWin adds the rewards into the totals stored in PlayerPrefs under TOTAL_POINT
 * and TOTAL_BALL and may move LEVELS forward, while CheckLost only shows the stored totals. Both
 * may request an interstitial through Show_Inter_Ads, and random_Show_Ads records that choice so
 * OnDesTroy_Ads acts only after a level whose end requested one.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Expects an AudioSource and a Show_Inter_Ads on the same GameObject, because Awake fetches both
/// with GetComponent. It also needs a GameObject tagged Player that carries a PlayerController.
/// </summary>
public class GameController : MonoBehaviour
{
    /// <summary>
    /// Fetched in Awake from this same GameObject. It is used only by Add_Show_Ads and
    /// OnDesTroy_Ads.
    /// </summary>
    private Show_Inter_Ads show_In_Ads;

    //canvas
    public Canvas uiCanvas, pauseConvas, gameoverCanvas, levelCompoleteCanvas;

    /// <summary>
    /// Only passed on to the boss through Add_Ability_Boss in AddBoss_Level; this class never sets
    /// its value itself.
    /// </summary>
    public Slider slider_Boss_Health;

    //coin
    public Text earn_Point_Dame_Text;
    /// <summary>
    /// Index 0 is filled by CheckLost on the game-over canvas and index 1 by CheckWin on the
    /// level-complete canvas, so the array needs at least two entries.
    /// </summary>
    public Text[] total_Point_Dame_Text;
    /// <summary>
    /// earn_Point is the per-level point reward set in AddBoss_Level. total_Point is a working copy
    /// of the stored TOTAL_POINT value, refreshed from PlayerPrefs each time an outcome is shown.
    /// </summary>
    private int earn_Point, total_Point;

    public Text earn_Ball_Text;
    /// <summary>
    /// Same layout as the point texts: index 0 for the game-over canvas and index 1 for the
    /// level-complete canvas.
    /// </summary>
    public Text[] total_Ball_Text;
    /// <summary>
    /// earn_Ball is the random per-level ball reward rolled in AddBoss_Level. total_Ball mirrors
    /// the stored TOTAL_BALL value whenever an outcome is shown.
    /// </summary>
    public int earn_Ball, total_Ball;
    private int random_Ball_Spawn;

    public Text bouns_Ball_Text;
    /// <summary>
    /// Fixed per-level bonus set in AddBoss_Level. CheckWin doubles it in place before adding it to
    /// the stored ball total, but only when the cleared level is at or beyond the stored progress.
    /// </summary>
    private int bouns_Ball;

    /// <summary>
    /// Public flag checked by PauseGame; this class only ever sets it to false, in Awake.
    /// </summary>
    public bool isLost_Win;
    /// <summary>
    /// Copied from LevelController.this_Level in AddBoss_Level and compared with the stored LEVELS
    /// value in CheckWin, where it may be incremented before being saved.
    /// </summary>
    private int currentLevel;

    AudioSource audi;
    /// <summary>
    /// Index 0 is the sound played by Add_Ball_Coin and index 1 the sound played by CheckWin, so at
    /// least two clips are needed.
    /// </summary>
    public AudioClip[] audioClips;

    public SpriteRenderer thisBackGround;
    /// <summary>
    /// Pool of backgrounds. AddBoss_Level assigns one at random to thisBackGround, so it must hold
    /// at least one sprite.
    /// </summary>
    public Sprite[] backGround;

    /// <summary>
    /// Ad decision for the current level: 0 until the level ends, 2 after a loss, and 1, 2 or 3
    /// after a win. A value of 2 or more means an interstitial was requested.
    /// </summary>
    int random_Show_Ads;

    /// <summary>
    /// Boss prefabs indexed by AddBoss_Level. The highest index used is 27, so the array needs at
    /// least 28 entries.
    /// </summary>
    public GameObject[] bossGameObject;
    /// <summary>
    /// Set once in Awake and used as the spawn point for every boss.
    /// </summary>
    Vector3 posSpawnBoss;

    /// <summary>
    /// Holds the instantiated boss only briefly: each case in AddBoss_Level replaces it with the
    /// object found by the Boss tag.
    /// </summary>
    GameObject boss_Object;
    Boss_Controller boss_Con;

    GameObject player_Object;
    PlayerController player_Con;

    /// <summary>
    /// Awake runs before any Start on scene load, so the boss, rewards and background are in place
    /// before Start methods run.
    /// </summary>
    void Awake()
    {
        // Forces a 5:3 aspect ratio on the main camera whatever the screen shape.
        Camera.main.aspect = 5f / 3f;
        // Time.timeScale carries over between scene loads, and pause, win and loss all set it to
        // 0. Restoring it here lets the new level run.
        Time.timeScale = 1;
        audi = GetComponent<AudioSource>();
        // Both components must be on this GameObject; a missing AudioSource or Show_Inter_Ads
        // leaves the field null for the sound and ad methods below.
        show_In_Ads = GetComponent<Show_Inter_Ads>();

        // Needs an object tagged Player; without one, the next step calls GetComponent on null and
        // fails.
        player_Object = GameObject.FindGameObjectWithTag("Player");
        player_Con = player_Object.GetComponent<PlayerController>();

        // Cleared before AddBoss_Level, which then overwrites earn_Point, earn_Ball and bouns_Ball
        // with the level's values.
        earn_Point = 0; total_Point = 0;
        earn_Ball = 0; total_Ball = 0;
        bouns_Ball = 0;

        isLost_Win = false;

        // 0 means no ad decision yet, so OnDesTroy_Ads does nothing if called before the level
        // ends.
        random_Show_Ads = 0;

        posSpawnBoss = new Vector3(6f, -2.45f, 0);

        // The boss is spawned before player_Con.Load_Boss_Tag is called, so an object tagged Boss
        // already exists when the player's method runs.
        AddBoss_Level();
        player_Con.Load_Boss_Tag();
    }

    // Use this for initialization
    void Start()
    {
        
    }

    /// <summary>
    /// Ends the level as a loss: hides the play UI, shows the game-over canvas, freezes time, and
    /// shows the stored totals. Nothing earned in this level is added or saved, and an ad is always
    /// requested.
    /// </summary>
    public void CheckLost()
    {
        uiCanvas.enabled = false;
        gameoverCanvas.enabled = true;

        // Stops time-scaled updates and physics until ResumeGame or the next scene's Awake sets it
        // back to 1.
        Time.timeScale = 0;

        // PlayerPrefs.GetInt returns 0 for a key that was never written, so a loss before any win
        // shows 0 balls and 0 points.
        total_Ball = PlayerPrefs.GetInt("TOTAL_BALL");
        total_Ball_Text[0].text = "" + total_Ball;

        total_Point = PlayerPrefs.GetInt("TOTAL_POINT");
        total_Point_Dame_Text[0].text = "" + total_Point;

        // Fixed at 2 so the ad is always requested here and OnDesTroy_Ads later takes its branch.
        random_Show_Ads = 2;

        Add_Show_Ads();
    }

    /// <summary>
    /// Ends the level as a win and commits rewards in a set order. First it checks for a first
    /// clear, which doubles the bonus and advances LEVELS. Then it adds and saves the point and
    /// ball totals, fills in the texts, saves PlayerPrefs, rolls for an ad and plays the win sound.
    /// </summary>
    public void CheckWin()
    {
        uiCanvas.enabled = false;
        levelCompoleteCanvas.enabled = true;

        Time.timeScale = 0;

        // LEVELS is the stored progress marker; an unset key reads as 0, so clearing level 1 for
        // the first time passes the test below.
        int currentLevelFunc = PlayerPrefs.GetInt("LEVELS");
        // True only when the cleared level is the newest unlocked one or beyond. Example: with
        // LEVELS stored as 5 and currentLevel 5, the bonus 20 becomes 40 and LEVELS is saved as 6.
        // Replaying level 3 with LEVELS at 6 keeps the bonus at 20 and leaves the store unchanged.
        if (currentLevel>= currentLevelFunc)
        {
            // Doubled before the ball total is computed below, so the doubled value is both saved
            // and displayed.
            bouns_Ball = bouns_Ball * 2;
            // Incremented only to be saved as the new progress; the boss for this scene is already
            // spawned, so nothing else reads the new value.
            currentLevel = currentLevel + 1;
            PlayerPrefs.SetInt("LEVELS", currentLevel);
         
        }

        // The total is read back from PlayerPrefs rather than taken from the field, then this
        // level's points are added. Example: stored 10 with earn_Point 2 saves 12.
        total_Point = PlayerPrefs.GetInt("TOTAL_POINT");
        total_Point = total_Point + earn_Point;
        PlayerPrefs.SetInt("TOTAL_POINT", total_Point);

        // The texts show the values just saved: this level's points and the new stored total.
        earn_Point_Dame_Text.text = "" + earn_Point;
        total_Point_Dame_Text[1].text = "" + total_Point;

        total_Ball = PlayerPrefs.GetInt("TOTAL_BALL");
        // Example: stored 100, a bonus of 40 after doubling and earn_Ball 15 give 155, which is
        // saved and shown.
        total_Ball = total_Ball + bouns_Ball+earn_Ball;
        PlayerPrefs.SetInt("TOTAL_BALL", total_Ball);

        // earn_Ball and bouns_Ball are shown separately, though both were already added into the
        // total above.
        earn_Ball_Text.text = "" + earn_Ball;
        total_Ball_Text[1].text = "" + total_Ball;
        bouns_Ball_Text.text = "" + bouns_Ball;

        // Writes the SetInt calls above to storage so the progress survives the app closing.
        PlayerPrefs.Save();

        // Integer Random.Range excludes its maximum, so this yields 1, 2 or 3, and the test below
        // requests an ad for two of the three values.
        random_Show_Ads = Random.Range(1, 4);

        if (random_Show_Ads >= 2)
        {
            Add_Show_Ads();
        }

        // Stopping before playing makes the clip start from the beginning even if the source was
        // already playing.
        audi.clip = audioClips[1];
        audi.Stop();
        audi.Play();
    }

    /// <summary>
    /// Only plays the coin sound; no ball or point value changes here.
    /// </summary>
    public void Add_Ball_Coin()
    {
        // Uses the same AudioSource as the win sound, so calling this replaces whatever clip was
        // playing.
        audi.clip = audioClips[0];
        audi.Stop();
        audi.Play();
    }

    /// <summary>
    /// Returns without changing anything while isLost_Win is true, so pause cannot be shown over an
    /// end-of-level state.
    /// </summary>
    public void PauseGame()
    {
        if (isLost_Win)
        {
            return;
        }
        // Hides the play UI before showing the pause canvas; ResumeGame reverses both steps.
        uiCanvas.enabled = false;
        pauseConvas.enabled = true;

        Time.timeScale = 0;
    }

    /// <summary>
    /// Undoes PauseGame with no isLost_Win check: it re-enables the play UI, hides the pause canvas
    /// and sets time back to normal speed, whatever screen is showing.
    /// </summary>
    public void ResumeGame()
    {
        uiCanvas.enabled = true;
        pauseConvas.enabled = false;

        Time.timeScale = 1;
    }

    /// <summary>
    /// The single place an interstitial is requested. CheckLost always calls it, and CheckWin calls
    /// it only after its random roll.
    /// </summary>
    void Add_Show_Ads()
    {
        show_In_Ads.ShowInterstitial();
    }

    /// <summary>
    /// Reads the current level number and, in one switch case per level from 1 to 60, spawns that
    /// level's boss prefab and configures it. Each case also sets the bonus, the ball reward and
    /// the point reward. Any other level number falls to the default case. A random background is
    /// picked last.
    /// </summary>
    void AddBoss_Level()
    {
        // Static value held by LevelController, read once here. CheckWin later compares this copy
        // with the stored progress.
        currentLevel = LevelController.this_Level;

        switch (currentLevel)
        {
            //1
            case 1:
                // Every case follows the same three steps: instantiate the prefab, replace the
                // reference with the object found by the Boss tag, and take its Boss_Controller.
                // The configured controller is therefore the one on whichever object the tag
                // search returns.
                boss_Object = Instantiate(bossGameObject[0], posSpawnBoss, Quaternion.identity) as GameObject;
                 boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                // The two numbers passed to the boss rise with the level, and the health slider is
                // handed over with them.
                boss_Con.Add_Ability_Boss(400,10,slider_Boss_Health);

                // Bonus balls are 20 for levels 1 to 9, 40 for 11 to 19, 60 for 21 to 29, 80 for
                // 31 to 39, 100 for 41 to 49 and 150 for 51 to 59. Every tenth level gets a larger
                // bonus: 50, 75, 100, 150, 200 and 300.
                bouns_Ball = 20;
                // Integer Random.Range excludes the maximum, so this draws 10 to 24. Later cases
                // raise the lower bound toward the cap; for example, level 9 draws 18 to 24.
                earn_Ball = Random.Range(10, 25);
                // Points per win are 2 for levels 1 to 20, 3 for 21 to 34, 4 for 35 to 50 and 5
                // for 51 to 60.
                earn_Point = 2;
                break;
            //2
            case 2:
                boss_Object = Instantiate(bossGameObject[0], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(500,20,slider_Boss_Health);

                bouns_Ball = 20;
                earn_Ball = Random.Range(11, 25);
                earn_Point = 2;
                break;
            //3
            case 3:
                // The prefab index advances by one every two levels: levels 3 and 4 use index 1,
                // levels 5 and 6 index 2, and so on up to levels 43 and 44 at index 21.
                boss_Object = Instantiate(bossGameObject[1], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(650, 30,slider_Boss_Health);

                bouns_Ball = 20;
                earn_Ball = Random.Range(12, 25);
                earn_Point = 2;
                break;
            //4
            case 4:
                boss_Object = Instantiate(bossGameObject[1], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(800,40, slider_Boss_Health);

                bouns_Ball = 20;
                earn_Ball = Random.Range(13, 25);
                earn_Point = 2;
                break;
            //5
            case 5:
                boss_Object = Instantiate(bossGameObject[2], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(1000,50, slider_Boss_Health);

                bouns_Ball = 20;
                earn_Ball = Random.Range(14, 25);
                earn_Point = 2;
                break;
            //6
            case 6:
                boss_Object = Instantiate(bossGameObject[2], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(1200,60, slider_Boss_Health);

                bouns_Ball = 20;
                earn_Ball = Random.Range(15, 25);
                earn_Point = 2;
                break;
            //7
            case 7:
                boss_Object = Instantiate(bossGameObject[3], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(1500,70, slider_Boss_Health);

                bouns_Ball = 20;
                earn_Ball = Random.Range(16, 25);
                earn_Point = 2;
                break;

            //8
            case 8:
                boss_Object = Instantiate(bossGameObject[3], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(1800, 80, slider_Boss_Health);

                bouns_Ball = 20;
                earn_Ball = Random.Range(17, 25);
                earn_Point = 2;
                break;

            //9
            case 9:
                boss_Object = Instantiate(bossGameObject[4], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(2100,90, slider_Boss_Health);

                bouns_Ball = 20;
                earn_Ball = Random.Range(18, 25);
                earn_Point = 2;
                break;

            //10
            case 10:
                boss_Object = Instantiate(bossGameObject[4], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                // Level 10 passes 2500 and 150, while level 11 passes 2500 and a smaller 115. The
                // same dip after each tenth level appears at 20 and 21, 30 and 31, 40 and 41, and
                // 50 and 51.
                boss_Con.Add_Ability_Boss(2500,150, slider_Boss_Health);

                bouns_Ball = 50;
                earn_Ball = Random.Range(20, 25);
                earn_Point = 2;
                break;

            //11
            case 11:
                boss_Object = Instantiate(bossGameObject[5], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(2500,115, slider_Boss_Health);

                bouns_Ball = 40;
                // From here the ball range gets a new cap for each block of ten levels. The
                // maximum draw is 39 for levels 11 to 20, 59 for 21 to 30, 79 for 31 to 40, 99 for
                // 41 to 50 and 119 for 51 to 60.
                earn_Ball = Random.Range(20, 40);
                earn_Point = 2;
                break;

            //12
            case 12:
                boss_Object = Instantiate(bossGameObject[5], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(3000,130, slider_Boss_Health);

                bouns_Ball = 40;
                earn_Ball = Random.Range(21, 40);
                earn_Point = 2;
                break;

            //13
            case 13:
                boss_Object = Instantiate(bossGameObject[6], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(3500,145, slider_Boss_Health);

                bouns_Ball = 40;
                earn_Ball = Random.Range(22, 40);
                earn_Point = 2;
                break;

            //14
            case 14:
                boss_Object = Instantiate(bossGameObject[6], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(4100,160, slider_Boss_Health);

                bouns_Ball = 40;
                earn_Ball = Random.Range(23, 40);
                earn_Point = 2;
                break;

            //15
            case 15:
                boss_Object = Instantiate(bossGameObject[7], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(4700,180, slider_Boss_Health);

                bouns_Ball = 40;
                earn_Ball = Random.Range(25, 40);
                earn_Point = 2;
                break;

            //16
            case 16:
                boss_Object = Instantiate(bossGameObject[7], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(5300,200, slider_Boss_Health);

                bouns_Ball = 40;
                earn_Ball = Random.Range(27, 40);
                earn_Point = 2;
                break;

            //17
            case 17:
                boss_Object = Instantiate(bossGameObject[8], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(6000,220, slider_Boss_Health);

                bouns_Ball = 40;
                earn_Ball = Random.Range(29, 40);
                earn_Point = 2;
                break;

            //18
            case 18:
                boss_Object = Instantiate(bossGameObject[8], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(6700,240, slider_Boss_Health);

                bouns_Ball = 40;
                earn_Ball = Random.Range(31,40);
                earn_Point = 2;
                break;

            //19
            case 19:
                boss_Object = Instantiate(bossGameObject[9], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(7500,260, slider_Boss_Health);

                bouns_Ball = 40;
                earn_Ball = Random.Range(33, 40);
                earn_Point = 2;
                break;

            //20
            case 20:
                boss_Object = Instantiate(bossGameObject[9], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(9500,300, slider_Boss_Health);

                bouns_Ball = 75;
                earn_Ball = Random.Range(35, 40);
                earn_Point = 2;
                break;

            //21
            case 21:
                // Level 21 is the first with 3 points per win, and its boss uses prefab index 10.
                boss_Object = Instantiate(bossGameObject[10], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(9000,280, slider_Boss_Health);

                bouns_Ball = 60;
                earn_Ball = Random.Range(40, 60);
                earn_Point = 3;
                break;

            //22
            case 22:
                boss_Object = Instantiate(bossGameObject[10], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(10000,300, slider_Boss_Health);

                bouns_Ball = 60;
                earn_Ball = Random.Range(41, 60);
                earn_Point = 3;
                break;

            //23
            case 23:
                boss_Object = Instantiate(bossGameObject[11], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(11000,325, slider_Boss_Health);

                bouns_Ball = 60;
                earn_Ball = Random.Range(42, 60);
                earn_Point = 3;
                break;

            //24
            case 24:
                boss_Object = Instantiate(bossGameObject[11], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(12000,350, slider_Boss_Health);

                bouns_Ball = 60;
                earn_Ball = Random.Range(43, 60);
                earn_Point = 3;
                break;

            //25
            case 25:
                boss_Object = Instantiate(bossGameObject[12], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(13500,375, slider_Boss_Health);

                bouns_Ball = 60;
                earn_Ball = Random.Range(45, 60);
                earn_Point = 3;
                break;

            //26
            case 26:
                boss_Object = Instantiate(bossGameObject[12], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(15000,400, slider_Boss_Health);

                bouns_Ball = 60;
                earn_Ball = Random.Range(47, 60);
                earn_Point = 3;
                break;

            //27
            case 27:
                boss_Object = Instantiate(bossGameObject[13], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(17000,425, slider_Boss_Health);

                bouns_Ball = 60;
                earn_Ball = Random.Range(49, 60);
                earn_Point = 3;
                break;

            //28
            case 28:
                boss_Object = Instantiate(bossGameObject[13], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(19000,450, slider_Boss_Health);

                bouns_Ball = 60;
                earn_Ball = Random.Range(51, 60);
                earn_Point = 3;
                break;

            //29
            case 29:
                boss_Object = Instantiate(bossGameObject[14], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(21000,480, slider_Boss_Health);

                bouns_Ball = 60;
                earn_Ball = Random.Range(53, 60);
                earn_Point = 3;
                break;

            //30
            case 30:
                boss_Object = Instantiate(bossGameObject[14], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(25000,550, slider_Boss_Health);

                bouns_Ball = 100;
                earn_Ball = Random.Range(55, 60);
                earn_Point = 3;
                break;
            //31
            case 31:
                boss_Object = Instantiate(bossGameObject[15], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(24000,500, slider_Boss_Health);

                bouns_Ball = 80;
                earn_Ball = Random.Range(60, 80);
                earn_Point = 3;
                break;

            //32
            case 32:
                boss_Object = Instantiate(bossGameObject[15], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(27000,550, slider_Boss_Health);

                bouns_Ball = 80;
                earn_Ball = Random.Range(61, 80);
                earn_Point = 3;
                break;

            //33
            case 33:
                boss_Object = Instantiate(bossGameObject[16], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(30000,600, slider_Boss_Health);


                bouns_Ball = 80;
                earn_Ball = Random.Range(62, 80);
                earn_Point = 3;

                break;


            //34
            case 34:
                boss_Object = Instantiate(bossGameObject[16], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(33000,650, slider_Boss_Health);


                bouns_Ball = 80;
                earn_Ball = Random.Range(63,80);
                earn_Point = 3;

                break;

            //35
            case 35:
                boss_Object = Instantiate(bossGameObject[17], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(36000,700, slider_Boss_Health);

                bouns_Ball = 80;
                earn_Ball = Random.Range(65, 80);
                earn_Point = 4;
                break;
            //36
            case 36:
                boss_Object = Instantiate(bossGameObject[17], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(39000,750, slider_Boss_Health);

                bouns_Ball = 80;
                earn_Ball = Random.Range(67, 80);
                earn_Point = 4;
                break;
            //37
            case 37:
                boss_Object = Instantiate(bossGameObject[18], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(42000,800, slider_Boss_Health);

                bouns_Ball = 80;
                earn_Ball = Random.Range(69, 80);
                earn_Point = 4;
                break;

            //38
            case 38:
                boss_Object = Instantiate(bossGameObject[18], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(45000,850, slider_Boss_Health);

                bouns_Ball = 80;
                earn_Ball = Random.Range(71, 80);
                earn_Point = 4;
                break;

            //39
            case 39:
                boss_Object = Instantiate(bossGameObject[19], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(48000,900, slider_Boss_Health);

                bouns_Ball = 80;
                earn_Ball = Random.Range(73,80);
                earn_Point = 4;
                break;

            //40
            case 40:
                boss_Object = Instantiate(bossGameObject[19], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(55000,1100, slider_Boss_Health);

                bouns_Ball = 150;
                earn_Ball = Random.Range(75, 80);
                earn_Point = 4;
                break;
            //41
            case 41:
                boss_Object = Instantiate(bossGameObject[20], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(50000,1000, slider_Boss_Health);

                bouns_Ball = 100;
                earn_Ball = Random.Range(70, 100);
                earn_Point = 4;
                break;

            //42
            case 42:
                boss_Object = Instantiate(bossGameObject[20], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(55000,1070, slider_Boss_Health);

                bouns_Ball = 100;
                earn_Ball = Random.Range(72, 100);
                earn_Point = 4;
                break;

            //43
            case 43:
                boss_Object = Instantiate(bossGameObject[21], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(60000,1140, slider_Boss_Health);

                bouns_Ball = 100;
                earn_Ball = Random.Range(74, 100);
                earn_Point = 4;
                break;

            //44
            case 44:
                boss_Object = Instantiate(bossGameObject[21], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(65000,1210, slider_Boss_Health);

                bouns_Ball = 100;
                earn_Ball = Random.Range(76, 100);
                earn_Point = 4;
                break;

            //45
            case 45:
                // Levels 45, 46 and 47 all use prefab index 22.
                boss_Object = Instantiate(bossGameObject[22], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(70000,1280, slider_Boss_Health);

                bouns_Ball = 100;
                earn_Ball = Random.Range(78, 100);
                earn_Point = 4;
                break;

            //46
            case 46:
                boss_Object = Instantiate(bossGameObject[22], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(75000,1350, slider_Boss_Health);

                bouns_Ball = 100;
                earn_Ball = Random.Range(80,100);
                earn_Point = 4;
                break;

            //47
            case 47:
                boss_Object = Instantiate(bossGameObject[22], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(80000,1420, slider_Boss_Health);

                bouns_Ball = 100;
                earn_Ball = Random.Range(82, 100);
                earn_Point = 4;
                break;

            //48
            case 48:
                // Level 48 uses prefab index 20 and level 49 index 21, the same prefabs as levels
                // 41 to 44.
                boss_Object = Instantiate(bossGameObject[20], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(85000,1490, slider_Boss_Health);

                bouns_Ball = 100;
                earn_Ball = Random.Range(84, 100);
                earn_Point = 4;
                break;

            //49
            case 49:
                boss_Object = Instantiate(bossGameObject[21], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(90000,1560, slider_Boss_Health);

                bouns_Ball = 100;
                earn_Ball = Random.Range(86, 100);
                earn_Point = 4;
                break;

            //50
            case 50:
                // Level 50 is the first to use prefab index 23, which level 51 shares.
                boss_Object = Instantiate(bossGameObject[23], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(100000,1700, slider_Boss_Health);

                bouns_Ball = 200;
                earn_Ball = Random.Range(90, 100);
                earn_Point = 4;
                break;

            //51
            case 51:
                boss_Object = Instantiate(bossGameObject[23], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(100000,1600, slider_Boss_Health);

                bouns_Ball = 150;
                earn_Ball = Random.Range(90, 120);
                earn_Point = 5;
                break;

            //52
            case 52:
                // Levels 52 and 53 use prefab index 27, the same one used by level 60 and by the
                // default case. Levels 54 to 59 use indices 24 to 26 in pairs.
                boss_Object = Instantiate(bossGameObject[27], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(110000,1700, slider_Boss_Health);

                bouns_Ball = 150;
                earn_Ball = Random.Range(92, 120);
                earn_Point = 5;
                break;

            //53
            case 53:
                boss_Object = Instantiate(bossGameObject[27], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(120000,1800, slider_Boss_Health);

                bouns_Ball = 150;
                earn_Ball = Random.Range(94, 120);
                earn_Point = 5;
                break;

            //54
            case 54:
                boss_Object = Instantiate(bossGameObject[24], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(130000,1900, slider_Boss_Health);

                bouns_Ball = 150;
                earn_Ball = Random.Range(96, 120);
                earn_Point = 5;
                break;

            //55
            case 55:
                boss_Object = Instantiate(bossGameObject[24], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(140000,2000, slider_Boss_Health);

                bouns_Ball = 150;
                earn_Ball = Random.Range(98, 120);
                earn_Point = 5;
                break;

            //56
            case 56:
                boss_Object = Instantiate(bossGameObject[25], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(150000,2100, slider_Boss_Health);

                bouns_Ball = 150;
                earn_Ball = Random.Range(100, 120);
                earn_Point = 5;
                break;

            //57
            case 57:
                boss_Object = Instantiate(bossGameObject[25], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(160000,2200, slider_Boss_Health);

                bouns_Ball = 150;
                earn_Ball = Random.Range(103, 120);
                earn_Point = 5;
                break;

            //58
            case 58:
                boss_Object = Instantiate(bossGameObject[26], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(170000,2300, slider_Boss_Health);

                bouns_Ball = 150;
                earn_Ball = Random.Range(106, 120);
                earn_Point = 5;
                break;

            //59
            case 59:
                boss_Object = Instantiate(bossGameObject[26], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(180000,2400, slider_Boss_Health);

                bouns_Ball = 150;
                earn_Ball = Random.Range(110, 120);
                earn_Point = 5;
                break;

            //60
            case 60:
                boss_Object = Instantiate(bossGameObject[27], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                // Largest values in the table: level 60 passes 200000 and 2700 and gives a
                // 300-ball bonus with 115 to 119 balls.
                boss_Con.Add_Ability_Boss(200000,2700, slider_Boss_Health);

                bouns_Ball = 300;
                earn_Ball = Random.Range(115, 120);
                earn_Point = 5;
                break;

            // Reached for any level number outside 1 to 60. It still spawns prefab index 27 and
            // passes 40000 and 50, but gives level-1 rewards: bonus 20, 10 to 24 balls and 2
            // points.
            default:
                boss_Object = Instantiate(bossGameObject[27], posSpawnBoss, Quaternion.identity) as GameObject;
                boss_Object = GameObject.FindGameObjectWithTag("Boss");
                boss_Con = boss_Object.GetComponent<Boss_Controller>();

                boss_Con.Add_Ability_Boss(40000, 50,slider_Boss_Health);

                bouns_Ball = 20;
                earn_Ball = Random.Range(10, 25);
                earn_Point = 2;
                break;
        }

        // Integer Random.Range excludes the maximum, so any index from 0 to Length minus 1 can be
        // chosen; an empty array would make this index fail.
        thisBackGround.sprite = backGround[Random.Range(0, backGround.Length)];
    }

    /// <summary>
    /// Calls DesTroy_In_Ads only when random_Show_Ads is 2 or more. That is the same test CheckWin
    /// uses before requesting an ad, and it always holds after CheckLost. Before the level ends the
    /// value is 0 and nothing happens.
    /// </summary>
    public void OnDesTroy_Ads()
    {
        if (random_Show_Ads >= 2)
        {
            show_In_Ads.DesTroy_In_Ads();
        }
    }
}
