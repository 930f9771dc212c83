using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Same rewarded doubling as X_2_Ball, but reads current_Ball and total_Ball from
/// Z_PlayerController.
/// </summary>
public class Z_X2_Ball : MonoBehaviour {

	public Button freeGold_Button;
	public Image freeGold_Image;
	int totalGold_Value;
	int x2_Earn_Gold;
	public Text x2_Earn_Gold_Text;
	public Text totalGold_Text;
	public Z_PlayerController z_PlayerCon;

	public void ShowAd( string zone = "" ) {
		// The button and image are hidden while the ad plays; when no ad is ready, the failed
		// case shows them again so the offer is kept.
		freeGold_Button.enabled = false;
		freeGold_Image.enabled = false;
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
			totalGold_Value = z_PlayerCon.total_Ball;
			x2_Earn_Gold = z_PlayerCon.current_Ball;
			// total_Ball already includes current_Ball from Lost_Game_Player, so this adds the
			// earnings a second time.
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
