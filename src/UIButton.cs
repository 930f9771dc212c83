/*
 * Holds button handlers for scene navigation and for opening external pages. Awake resets the time
 * scale, so a scene entered after a pause runs at normal speed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class UIButton : MonoBehaviour
{
    void Awake()
    {
        // A scale left at 0 by a pause would otherwise carry into the newly loaded scene.
        Time.timeScale = 1;
    }

    //=====<AGAIN_PLAY>
    public void PlayAgain()
    {
        // Reloads the active scene by build index, so the same handler works in any scene.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    //=====</AGAIN_PLAY>

    //=====<CLICK_RETURN_HOME>
    public void ReturnHome()
    {
        SceneManager.LoadScene("Menu");
    }
    //=====</CLICK_RETURN_HOME>

    //=====<SHOP_ID>
    public void Shop_Game()
    {
        SceneManager.LoadScene("Shop");
    }
    //=====</SHOP_ID>    

    public void Google()
	{
        // Opens the game's store page in the external handler for the link.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelteTec.GodOfStickMan3");
	}

    public void FaceBook()
    {
        Application.OpenURL("https://www.facebook.com");
    }

    public void Load_Level_Game()
    {
		SceneManager.LoadScene("Level");
	}

    public void Load_Buy_Shop()
    {
        SceneManager.LoadScene("Buy_Ball");
    }

    public void Z_Planet_Exploy()
    {
        SceneManager.LoadScene("Z_Earn_Ball");
    }


}
