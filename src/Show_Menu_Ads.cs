using UnityEngine;
using GoogleMobileAds.Api;
/// <summary>
/// Loads one Google Mobile Ads interstitial at start and shows it only when it has finished
/// loading.
/// </summary>
public class Show_Menu_Ads : MonoBehaviour {

	private InterstitialAd interstitial;
	
	// Use this for initialization
	void Start () {
		RequestInterstitial();
	}

	private void RequestInterstitial()
	{
		// Each call builds a fresh InterstitialAd and replaces the previous reference.
		string  adUnitId = "ca-app-pub-0000000000000000/0000000000";
		
		// Initialize an InterstitialAd.
		this.interstitial = new InterstitialAd(adUnitId);
		
		// Called when an ad request has successfully loaded.
		this.interstitial.OnAdLoaded += HandleInterstitialLoaded;
		// Called when an ad request failed to load.
		this.interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
		// Called when an ad is shown.
		this.interstitial.OnAdOpening += HandleInterstitialOpened;
		// Called when the ad is closed.
		this.interstitial.OnAdClosed += HandleInterstitialClosed;
		// Called when the ad click caused the user to leave the application.
		this.interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;
		
		// Load an interstitial ad.
		this.interstitial.LoadAd(createAdRequest());
	}


	
	// Returns an ad request with custom ad targeting.
	private AdRequest createAdRequest()
	{
		// The request is marked as not child-directed and carries gender targeting and a
		// background colour extra.
		return new AdRequest.Builder()
			.AddTestDevice("SIMULATOR")
				.SetGender(Gender.Male)
				.TagForChildDirectedTreatment( false )
				.AddExtra("color_bg", "9B30FF")
				.Build();
	}

	public void ShowInterstitial()
	{
		// Showing is skipped when loading failed or has not finished, so a game over can pass with
		// no ad.
		if (interstitial.IsLoaded())
			interstitial.Show();
	}
	/// <summary>
	/// After Destroy the interstitial can no longer be shown; ShowInterstitial would need a new
	/// request first.
	/// </summary>
	public void DesTroy_In_Ads()
	{
		interstitial.Destroy();
	}
	public void HandleInterstitialLoaded(object sender, System.EventArgs args) {
		print("HandleInterstitialLoaded event received.");
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args) {
		print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}
	
	public void HandleInterstitialOpened(object sender, System.EventArgs args) {
		print("HandleInterstitialOpened event received");
	}
	
	void HandleInterstitialClosing(object sender, System.EventArgs args) {
		print("HandleInterstitialClosing event received");
	}
	
	public void HandleInterstitialClosed(object sender, System.EventArgs args) {
		print("HandleInterstitialClosed event received");
	}
	
	public void HandleInterstitialLeftApplication(object sender, System.EventArgs args) {
		print("HandleInterstitialLeftApplication event received");
	}


}
