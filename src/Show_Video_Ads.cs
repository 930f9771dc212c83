/*
 * Offers a rewarded video for free balls. Showing hides the offer first. The callback grants 200
 * balls and saves them on Finished, restores the offer on Failed, and leaves it hidden on Skipped.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class Show_Video_Ads : MonoBehaviour {

    public Button freeGold_Button;
    public GameObject freeGold_Object;

    public void ShowAd(string zone = "")
    {
        // The offer is hidden before the ad check, so a failure path must turn it back on.
        freeGold_Button.enabled = false;
        freeGold_Object.SetActive(false);

        // An empty zone is replaced with null so that the default placement is used.
        if (string.Equals(zone, string.Empty))
        {
            zone = null;
        }

        //<init>
        var options = new ShowOptions { resultCallback = AdCallbackhandler };
        //</init>

        if(Advertisement.IsReady(zone))
        {
            Advertisement.Show(zone, options);
            
        }
        else
        {
            // When no ad is ready, the failure branch runs right away and restores the button.
            AdCallbackhandler(ShowResult.Failed);
        }
    }

    private void AdCallbackhandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished :
                // Writing the static field lets the Buy_Ball_Text display show the new total on
                // its next Update.
                Buy_Ball_Text.total_Ball += 200;
                PlayerPrefs.SetInt("TOTAL_BALL", Buy_Ball_Text.total_Ball);
                PlayerPrefs.Save();
                //AD was compeleted
                break;

            case ShowResult.Skipped:
                break;
                  

            case ShowResult.Failed:
                
                //AD was Failed: the offer comes back for another try
                freeGold_Button.enabled = true;
                freeGold_Object.SetActive(true);
                break;
        }
    }

}
