/*
 * Runs the title screen as Unity immediate-mode GUI windows and shows ads around it. OnEnable asks
 * Chartboost for an interstitial. Start creates an AdMob top banner and an AdMob interstitial,
 * then looks up the button styles in menuskin. Each OnGUI pass reads the ismainmenu, iscredit and
 * isloading flags to pick which full-screen window to draw. The buttons in those windows flip the
 * flags, load scenes or quit, and every button except exit shows the current interstitial before
 * swapping it for a newly requested one.
 */
using UnityEngine;
using System;

using GoogleMobileAds.Api;

public class MainMenu : MonoBehaviour {

	void OnEnable(){

		// Runs each time this component is enabled, so every return to the menu requests and shows
		// a Chartboost interstitial at the Default location.
		ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);
		ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
		
	}
	public GUISkin menuskin;
	private GUIStyle mainmenubg,play,settings,credits,exit,load,creditimage,Back,loading;
	public float delay ;//25
	/// <summary>
	/// The credits and Back buttons toggle these two as a pair, and OnGUI uses them to decide
	/// between the main menu window and the credits window.
	/// </summary>
	public bool ismainmenu = true,iscredit;
	private int showI =1, loadI = 1;
	public Texture creditstex;
	/// <summary>
	/// Set only by the play button; once true, every OnGUI pass opens the loading window, whose
	/// callback loads the level.
	/// </summary>
	private bool isloading; 
	private BannerView bannerView;
	/// <summary>
	/// Reassigned by RequestInterstitial after each button press, so it holds the most recently
	/// requested ad rather than the one first created in Start.
	/// </summary>
	private InterstitialAd interstitial;
	private string _appId = "YOUR_CHARTBOOST_APP_ID"; //Chartboost
	
	private void RequestBanner()
	{
		string adUnitId = "YOUR_ADMOB_AD_UNIT_ID";
		
		// Create a smart banner at the top of the screen.
		bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);
		
		// Register for ad events.
		bannerView.AdLoaded += HandleAdLoaded;
		bannerView.AdFailedToLoad += HandleAdFailedToLoad;
		bannerView.AdOpened += HandleAdOpened;
		bannerView.AdClosing += HandleAdClosing;
		bannerView.AdClosed += HandleAdClosed;
		bannerView.AdLeftApplication += HandleAdLeftApplication;
		
		// Load a banner ad.
		bannerView.LoadAd(createAdRequest());
	}
	
	// Returns an ad request with custom ad targeting.
	private AdRequest createAdRequest()
	{
		// The banner and every interstitial load with this same request; the two test-device
		// entries make those devices receive test ads instead of live ones.
		return new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
				.AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
				.AddKeyword("game")
				.SetGender(Gender.Male)
				.SetBirthday(new DateTime(1985, 1, 1))
				.TagForChildDirectedTreatment(false)
				.AddExtra("color_bg", "9B30FF")
				.Build();
	}
	
	private void RequestInterstitial()
	{
		string adUnitId = "YOUR_ADMOB_AD_UNIT_ID";
		
		// Create an interstitial.
		interstitial = new InterstitialAd(adUnitId);
		
		// Register for ad events.
		interstitial.AdLoaded += HandleInterstitialLoaded;
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.AdOpened += HandleInterstitialOpened;
		interstitial.AdClosing += HandleInterstitialClosing;
		interstitial.AdClosed += HandleInterstitialClosed;
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		
		// Load an interstitial ad.
		interstitial.LoadAd(createAdRequest());
	}
	
	private void ShowInterstitial()
	{
		// If the ad has not finished loading, nothing is shown; the callers still destroy it and
		// request another right after, so that pending load is dropped.
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
		}
		else
		{
			print("Interstitial is not ready yet.");
		}
	}
	
	// Callbacks from the BannerView object
	public void HandleAdLoaded(object sender, EventArgs args)
	{
		print("HandleAdLoaded event received.");
	}
	
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}
	
	public void HandleAdOpened(object sender, EventArgs args)
	{
		print("HandleAdOpened event received");
	}
	
	private void HandleAdClosing(object sender, EventArgs args)
	{
		print("HandleAdClosing event received");
	}
	
	public void HandleAdClosed(object sender, EventArgs args)
	{
		print("HandleAdClosed event received");
	}
	
	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}
	
	/// <summary>
	/// The interstitial callbacks, like the banner ones above, only write a line to the log.
	/// </summary>
	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		print("HandleInterstitialLoaded event received.");
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}
	
	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
		print("HandleInterstitialOpened event received");
	}
	
	private void HandleInterstitialClosing(object sender, EventArgs args)
	{
		print("HandleInterstitialClosing event received");
	}
	
	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		print("HandleInterstitialClosed event received");
	}
	
	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");
	}
	// Use this for initialization
	void Start () {
		RequestBanner();
		RequestInterstitial();
		creditimage = menuskin.GetStyle ("creditimage");
		play = menuskin.GetStyle ("play");
		mainmenubg = menuskin.GetStyle ("mainbg");
		settings = menuskin.GetStyle ("setting");
		credits = menuskin.GetStyle ("credits");
		exit = menuskin.GetStyle ("exit");
		load = menuskin.GetStyle ("load");
		loading = menuskin.GetStyle ("loading");
		Back = menuskin.GetStyle ("Back"); 
	}
	
	// Update is called once per frame
	void Update () {
		
	}	void OnGUI(){
		Rect loadingRect = new Rect (0, 0, Screen.width, Screen.height);
		if (isloading) {
			// DoLoading runs inside this window, so the scene load starts on the first OnGUI pass
			// after play is pressed.
			loadingRect = GUI.Window(1 , loadingRect , DoLoading , "" , loading);
		}
		Rect window = new Rect (0, 0, Screen.width, Screen.height);
		Rect windowCredits = new Rect (0,0,Screen.width,Screen.height);

		if (ismainmenu) {

			// The returned Rect goes into a local that is rebuilt each pass, so the window always
			// covers the whole screen.
			window = GUI.Window (0, window, DoMyWindow , "", mainmenubg);		
		} 
		if (iscredit) {
			windowCredits = GUI.Window(1 , windowCredits , DoCredit , "" , creditimage);
		}
	}
	private void DestroyAd()
	{
		interstitial.Destroy();     }
void DoLoading(int windowID){
		// Application.LoadLevel replaces the current scene, which ends this menu; the scene named
		// lvl1 has to be in the build settings.
		Application.LoadLevel ("lvl1");		
	}	void DoCredit(int windowID){
		// On a 1920 by 1080 screen this button starts at about x 1567, y 871 and measures 128 by
		// 135 pixels, near the lower-right corner.
		if (GUI.Button (new Rect (Screen.width / 1.225f, Screen.height / 1.24f, Screen.width / 15, Screen.height / 8), "",Back))
			{
			ShowInterstitial();
			// Swapping the flags makes the next OnGUI pass draw the main menu window instead of
			// the credits window.
			iscredit = false;
			ismainmenu = true;
			DestroyAd();
			RequestInterstitial();
		}
	}
	void DoMyWindow(int windowID){
		// The five buttons share one column at a hundredth of the screen width, each 1/4.7 of the
		// width wide and 1/7 of the height tall. On a 1080-pixel-tall screen their tops fall at
		// about 11, 180, 348, 522 and 697, and each is 154 pixels high.
		if (GUI.Button (new Rect (Screen.width / 100f, Screen.height / 100f, Screen.width / 4.7f, Screen.height / 7), "",play)) {
			ShowInterstitial();
			// The level is not loaded here; setting isloading hands that step to the loading
			// window on the next OnGUI pass.
			isloading = true;
			print ("Got a click in window with color " + GUI.color);
			DestroyAd();
			RequestInterstitial();
			}
		if (GUI.Button (new Rect (Screen.width / 100f, Screen.height / 6, Screen.width / 4.7f, Screen.height / 7), "",load)) {
			ShowInterstitial();
			// LoadLevel takes effect after this frame, so the ad destroy and re-request below
			// still run before the scene changes.
			Application.LoadLevel("LoadLVL");
			DestroyAd();
			RequestInterstitial();
		}
		if (GUI.Button (new Rect (Screen.width / 100f, Screen.height / 3.1f, Screen.width / 4.7f, Screen.height / 7), "",settings))
			{
			// The settings button opens no panel; it shows the interstitial, logs a line and
			// renews the ad.
			ShowInterstitial();
			print("Got a click in window with color " + GUI.color);
			DestroyAd();
			RequestInterstitial();
		}
		if (GUI.Button (new Rect (Screen.width / 100f, Screen.height / 2.07f, Screen.width / 4.7f, Screen.height / 7), "",credits)) {
			ShowInterstitial();
			iscredit = true;
			ismainmenu = false;
			DestroyAd();
			RequestInterstitial();
			print ("Got a click in window with color " + GUI.color);
		}
		if (GUI.Button (new Rect (Screen.width / 100f, Screen.height / 1.55f, Screen.width / 4.7f, Screen.height / 7), "",exit)) {
			// Exit renews the interstitial without showing it, then asks the application to quit,
			// which Unity ignores in the editor.
			DestroyAd();
			RequestInterstitial();
			Application.Quit();
			print ("Got a click in window with color " + GUI.color);
		}
	}
}
