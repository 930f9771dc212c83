/*
 * Each level button compares its own level number with the saved LEVELS count and shows itself as
 * locked or unlocked. Clicking an unlocked button stores its level in a static field and loads the
 * Play scene asynchronously while a loading object is shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelController : MonoBehaviour {

    public static int this_Level;
    public int level;
    Button thisButton;
    Text text_level;
    public Sprite unLockSprite, lockSprite;
    public GameObject levelLoadScene;
    private Image thisImage;

	// Use this for initialization
	void Awake () 
    {
        thisImage = GetComponent<Image>();
        thisButton = GetComponent<Button>();

        text_level = GetComponentInChildren<Text>();

        int levels = PlayerPrefs.GetInt("LEVELS");

        // Unlocked when the saved count reaches this level. With LEVELS 3, levels 1 to 3 are
        // clickable and level 4 is locked.
        if (levels >= level)
        {
            thisImage.sprite = unLockSprite;
            thisButton.enabled = true;
            text_level.enabled = true;
        }
        if (levels < level)
        {

            // A disabled Button ignores clicks, so OnClickButton cannot run for a locked level.
            thisImage.sprite = lockSprite;
            thisButton.enabled = false;
            text_level.enabled = false;
        }
	
	}
	
	//=====<Start_Play>
    public void OnClickButton()
    {
        //Load Level                                                
        this_Level = level;

        StartCoroutine(LevelLoad());
    }

    IEnumerator LevelLoad()
    {
        levelLoadScene.SetActive(true);

        // The scene keeps loading in the background while the coroutine yields each frame until
        // isDone.
        AsyncOperation ascync = SceneManager.LoadSceneAsync("Play");

        while(!ascync.isDone)
        {
            yield return null;
        }
    }
	//=====</Start_Play>
}
