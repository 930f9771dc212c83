using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Loads one interstitial when the scene starts and shows it only when ShowInterstitial is called.
/// </summary>
public class Show_Inter_Ads : MonoBehaviour {

    // Use this for initialization

    private InterstitialAd interstitial;

    void Start () {
        // Requesting at Start gives the ad time to load before any call to ShowInterstitial.
        this.RequestInterstitial();
	}

    //=====<READY_INTER>
    private void RequestInterstitial()
    {                                                           //=====<CHANGE_ID>
        string adUnitId = "YOUR_AD_UNIT_ID";
        //=====</CHANGE_ID>

        // Initialize an InterstitialAd.
        this.interstitial = new InterstitialAd(adUnitId);

        // Called when an ad request has successfully loaded.
        this.interstitial.OnAdLoaded += HandleInterstitialLoaded;          //<OnLoaded>
        // Called when an ad request failed to load.
        this.interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;//<OnFailed>
        // Called when an ad is shown.
        this.interstitial.OnAdOpening += HandleInterstitialOpened;           //<OnOpend>
        // Called when the ad is closed.
        this.interstitial.OnAdClosed += HandleInterstitialClosed;          //<OnClosed>
        // Called when the ad click caused the user to leave the application.
        this.interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;//<OnLeftApp>

        // Load the interstitial with the request.
        this.interstitial.LoadAd(this.createAdRequest());
    }
    //=====</READY_INTER>

    //=====<CREATE_AD_REQ>

    AdRequest createAdRequest()
    {
        // The request adds a keyword, a gender, a child-directed flag of false and a background
        // colour extra to the targeting.
        return new AdRequest.Builder()
            // Add an test device to receive test ads.
            .AddTestDevice("SIMULATOR")
            .AddKeyword("game")
            .SetGender(Gender.Male)
            .TagForChildDirectedTreatment(false)
            .AddExtra("color_bg", "9B30FF")
            .Build();
    }
    //=====</CREATE_AD_REQ>

    public void ShowInterstitial()
    {
        // If the ad has not finished loading, nothing is shown and no new load is started.
        if(this.interstitial.IsLoaded())
        {
            this.interstitial.Show();
        }
    }

    //=====<SHOW_RESULT>

    //=====<HANDLE_INTER_LOADED>

    public void HandleInterstitialLoaded(object sender, System.EventArgs args)
    {
        print("HandleInterstitialLoaded event received.");
    }
    //=====</HANDLE_INTER_LOADED>

    //=====<HANDLE_INTER_FAILED_LOADED>
    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
    }
    //=====</HANDLE_INTER_FAILED_LOADED>

    //=====<HANDLE_INTER_OPENED>
    public void HandleInterstitialOpened(object sender, System.EventArgs args)
    {
        print("HandleInterstitialOpened event received");
    }
    //=====</HANDLE_INTER_OPENED>

    void HandleInterstitialClosing(object sender, System.EventArgs args)
    {
        print("HandleInterstitialClosing event received");
    }

    //=====<HANDLE_INTER_CLOSED>
    public void HandleInterstitialClosed(object sender, System.EventArgs args)
    {
        print("HandleInterstitialClosed event received");
    }
    //=====</HANDLE_INTER_CLOSED>

    //=====<HANDLE_INTER_LEFT_APP>
    public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
    }
   

    //=====<DESTROY_INTER>

    public void DesTroy_In_Ads()
    {
        // RequestInterstitial runs only from Start, so nothing here loads a replacement ad.
        this.interstitial.Destroy();
    }
    
    //=====</DESTROY_INTER>

}
