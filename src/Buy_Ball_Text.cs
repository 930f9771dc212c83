/*
 * Loads the saved ball and point balances into static fields on Awake and copies them into two UI
 * texts every frame. Button handlers trade balls for points and write both balances back to
 * PlayerPrefs after each trade. Because the fields are static, other scripts can change the ball
 * count directly, and the display picks up the change on the next Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class Buy_Ball_Text : MonoBehaviour {

    public Text total_Ball_Text;
    public Text total_Point_text;
    /// <summary>
    /// Static and shared: the purchase and rewarded-video handlers add to this value and then save
    /// it themselves.
    /// </summary>
    public static int total_Ball;
    public static int total_Point;

	// Use this for initialization

	void Awake () {

        //<Active>
        total_Ball = PlayerPrefs.GetInt("TOTAL_BALL");
        // A missing key reads as 0, so a fresh install shows 0 unless the first-launch defaults
        // were saved earlier.
        total_Ball_Text.text = string.Empty + total_Ball;

        total_Point = PlayerPrefs.GetInt("TOTAL_POINT");
        total_Point_text.text = string.Empty + total_Point;
        //</Active>

    }

    void Update()
    {
        // Refreshed every frame so that changes made by other scripts to the static fields appear
        // without any callback.
        total_Ball_Text.text = string.Empty + total_Ball;
        total_Point_text.text = string.Empty + total_Point;
    }

    //=====<METHOD>=====
    public void Buy_10_Point()
    {
        // Only trades when the balance covers the cost. For example, 1500 balls becomes 500 balls
        // and 20 more points; with 999 balls nothing happens.
        if (total_Ball >= 1000)
        {
            total_Ball -= 1000;
            total_Point += 20;

            Save_Ball_And_Point();
        }
    }

    public void Buy_50_Point()
    {
        if(total_Ball >= 4900)
        {
            total_Ball -= 4900;
            total_Point += 100;

            Save_Ball_And_Point();
        }
    }

    public void Buy_100_Point()
    {
        if(total_Ball >= 9500)
        {
            total_Ball -= 9500;
            total_Point += 200;

            Save_Ball_And_Point();
        }
    }

    //<Save_Ball_And_Point>

    void Save_Ball_And_Point()
    {
        total_Ball_Text.text = string.Empty + total_Ball;
        total_Point_text.text = string.Empty + total_Point;

        // Persisting right after each trade keeps the saved balance in line with the in-memory
        // one.
        PlayerPrefs.SetInt("TOTAL_BALL", total_Ball);
        PlayerPrefs.SetInt("TOTAL_POINT", total_Point);
        PlayerPrefs.Save();
    }

    //</Save_Ball_And_Point>

    //=====</METHOD>=====

}
