using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Rewarded ad that adds this run's earned balls to the saved total a second time; reads both
/// values from gamecon.
/// </summary>
public class X_2_Ball : MonoBehaviour {

	public Button freeGold_Button;
	public Image freeGold_Image;
	int totalGold_Value;
	int x2_Earn_Gold;
	public Text x2_Earn_Gold_Text;
	public Text totalGold_Text;
	public GameController gamecon;

	public void ShowAd( string zone = "" ) {
		// The button and image are hidden while the ad plays; when no ad is ready, the failed
		// case shows them again so the offer is kept.
		freeGold_Button.enabled = false;
		freeGold_Image.enabled = false;
		// An empty zone becomes null so the default ad placement is used.
		if( string.Equals( zone, string.Empty ) )
			zone = null;
		
		ShowOptions options = new ShowOptions();
		options.resultCallback = AdCallbackhandler;
		
		if( Advertisement.IsReady( zone ) )
			Advertisement.Show( zone, options );
		else
			AdCallbackhandler( ShowResult.Failed );
	}

	private void AdCallbackhandler( ShowResult result ) {
		switch( result ) {
			
		
		case ShowResult.Finished:
			totalGold_Value = gamecon.total_Ball;
			x2_Earn_Gold = gamecon.earn_Ball;
			// Adds the earnings again on top of the total already saved at game over, e.g. total
			// 120 and earned 30 gives 150.
			totalGold_Value += x2_Earn_Gold;
			totalGold_Text.text = "" + totalGold_Value;
			x2_Earn_Gold_Text.text = "+" + x2_Earn_Gold;
			PlayerPrefs.SetInt ("TOTAL_BALL", totalGold_Value);
			
			break;
		case ShowResult.Skipped:
			break;
		case ShowResult.Failed:	
			freeGold_Button.enabled = true;
			freeGold_Image.enabled = true;
			break;
		}
	}
}
