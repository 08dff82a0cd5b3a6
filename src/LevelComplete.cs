using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using System;
using ChartboostSDK;

public class LevelComplete : MonoBehaviour {

	public GUISkin FinishSkin;
	public GUIStyle winBG;
	public GUIStyle _1st;
	public GUIStyle _2nd;
	public GUIStyle _3rd;
	public GUIStyle _4th;
	public GUIStyle _5th;
	public GUIStyle back;
	public GUIStyle playagain;
	public GUIStyle winPos;
	public GUIStyle play;
	public GUIStyle lose;
	public GUIStyle loading;
	public GUIStyle levelcomplete;
	public int scoretotal1;

	public int totalscore;
	
	public GUIStyle coins;
	
	public string l;
	
	private GameObject player;
	
	private ResetCar resetcar;

	public GameObject ai1;

	public GameObject ai2;

	public GameObject ai3;

	public bool isComplete;
	
	public bool youlose;
	
	public bool isloading;
	
	private int rank;
	
	//Admob ads
	
	private BannerView bannerView;
	private InterstitialAd interstitial;
	private bool adsShown;
	
	private void RequestBanner()
	{
		#if UNITY_EDITOR
		string adUnitId = "unused";
		#elif UNITY_ANDROID
		string adUnitId = "YOUR_AD_UNIT_ID";
		#else
		string adUnitId = "unexpected_platform";
		#endif
		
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

	private void RequestInterstitial()
	{
		#if UNITY_EDITOR
		string adUnitId = "unused";
		#elif UNITY_ANDROID
		string adUnitId = "YOUR_AD_UNIT_ID";
		#else
		string adUnitId = "unexpected_platform";
		#endif
		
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
	
	// Returns an ad request with custom ad targeting.
	private AdRequest createAdRequest()
	{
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
	
	private void ShowInterstitial()
	{
		if(interstitial.IsLoaded()) {
			interstitial.Show();
		}else {
			print("Interstitial is not ready yet.");
		}
	}
	
	//giving call back with the ad events
	
	public void HandleAdLoaded(object sender, EventArgs args)
	{
		print("HandleAdLoaded event received.");
	}
	
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: "+ args.Message);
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
	
	// For Interstitial Ad.
	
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


	void OnEnable(){

		Chartboost.cacheRewardedVideo (CBLocation.Default);
	

	}

	void OnDestroy(){

		bannerView.Destroy();

	}

	void Start () {
		
		//admob
		RequestBanner();
		RequestInterstitial();
		
		
		//choose failing conditions 
		
		PlayerPrefs.SetInt("code1",0);
		PlayerPrefs.SetInt("code1",0);
		PlayerPrefs.SetInt("code1",0);
		
		player = GameObject.Find("PLAYER");
		
		resetcar = player.GetComponent<ResetCar>();
		
		print (player.name);
		
		
		
		youlose = false;
		
		isloading = false;
		
		winBG = FinishSkin.GetStyle("WinBG");
		
		_1st = FinishSkin.GetStyle("1st");
		
		_2nd = FinishSkin.GetStyle("2nd");
		
		_3rd = FinishSkin.GetStyle("3rd");
		
		_4th = FinishSkin.GetStyle("4th");
		
		
		
		isComplete = false;
		
		//required for back and play again buttons
		
		back = FinishSkin.GetStyle("Back");
		
		playagain = FinishSkin.GetStyle("PlayAgain");
		
		lose = FinishSkin.GetStyle("lose");
		
		loading = FinishSkin.GetStyle("loading");
		
		play = FinishSkin.GetStyle("Play");
		
		levelcomplete = FinishSkin.GetStyle("levelcomplete");
		
		player.GetComponent<scoreplayer>().collectedcoins = scoretotal1;
		
	}
	
	void Update () {
		
		scoretotal1 = totalscore;
		
		
		print("rank = " + rank + isComplete);
		
		if (isComplete) {
			
			rank = resetcar.rank;
			
			switch (rank) {
				
			case 1:
				
				winPos = _1st;
				
				youlose = false;
				
				PlayerPrefs.SetInt("code1",3);
				
				PlayerPrefs.SetInt("LVL2", 1);
				
				break;
				
			case 2:
				
				winPos = _2nd;
				
				youlose = false;
				
				PlayerPrefs.SetInt("code1",2);
				
				PlayerPrefs.SetInt("LVL2", 1);
				
				break;
				
			case 3:
				
				winPos = _3rd;
				
				youlose = false;
				
				PlayerPrefs.SetInt("code1",1);
				
				PlayerPrefs.SetInt("LVL2", 1);
				
				break;
				
			default:
				
				winPos = _4th;
				
				youlose = true;
				
				PlayerPrefs.SetInt("code2",0);
				
				PlayerPrefs.SetInt("code2",0);
				
				PlayerPrefs.SetInt("code2",0);
				
				PlayerPrefs.SetInt("LVL2", 0);
				
				Time.timeScale = 0;
				
				break;
				
			}			
			
		}
		
		
		
	}

	//when player completes level at certain position on the map
	
	
	
	void OnTriggerEnter (Collider other){
		
		if (other.tag == "Player") {
			
			Time.timeScale = 0;
			
			isComplete = true;

			Chartboost.showInterstitial (CBLocation.Default);

			

			print ("level Complete");
			
			
			
			PlayerPrefs.SetInt("score",1);
			
			
			
		}
		
		
		
		//when player completes level at certain position the ais will stop 
		
		
		
		if (other.tag == "ai1") {
			
							//only add scripts which are used for ai player
			
			ai1.GetComponent<AIRespawnController>().enabled = false;
			
			ai1.GetComponent<AIDriverController>().enabled = false;
			
			ai1.GetComponent<AIMotorMapping>().enabled = false;
			
			ai1.GetComponent<AIDriverMotor>().enabled = false;
			
		}

		if (other.tag == "ai2") {
			
			//only add scripts which are used for ai player
			
			ai2.GetComponent<AIRespawnController>().enabled = false;
			
			ai2.GetComponent<AIDriverController>().enabled = false;
			
			ai2.GetComponent<AIMotorMapping>().enabled = false;
			
			ai2.GetComponent<AIDriverMotor>().enabled = false;
			
		}
		
		
		
		if (other.tag == "ai3") {
			
			//only add scripts which are used for ai player
			
			ai3.GetComponent<AIRespawnController>().enabled = false;
			
			ai3.GetComponent<AIDriverController>().enabled = false;
			
			ai3.GetComponent<AIMotorMapping>().enabled = false;
			
			ai3.GetComponent<AIDriverMotor>().enabled = false;
			
		}
		
		
		
	}
	
	void OnGUI(){
		
		Rect loadingRect = new Rect( 0,0,Screen.width,Screen.height);
		
		if (isloading)
			
			loadingRect = GUI.Window(0, loadingRect, DoLoading, string.Empty, loading);
		
		Rect winRect = new Rect( 0,0,Screen.width,Screen.height);
		
		if(isComplete)
			
			winRect = GUI.Window(0, winRect, DoComplete, string.Empty, winBG);
		
	}
	
	
	
	
	void DoComplete(int windowID) {
		
		//buttons for back and play again
		
		if (!adsShown) {
			
			ShowInterstitial ();
			
			Chartboost.showInterstitial (CBLocation.Default);
			
		}

		if(GUI.Button (new Rect(Screen.width/20, Screen.height/1.225f, Screen.width/10, Screen.height/8), string.Empty, back)){
			
			interstitial.Destroy();
			RequestInterstitial();
			
			Time.timeScale = 1;
			Application.LoadLevel("MainMenu");
			
		}
		
		if(GUI.Button (new Rect(Screen.width/1.4f, Screen.height/1.225f, Screen.width/4, Screen.height/8), string.Empty, play)){
			
			interstitial.Destroy();
			RequestInterstitial();
			
			Time.timeScale = 1;
			Application.LoadLevel(l);
			
		}
		
		
		if (youlose) {

			//show ads of image 

			if (!adsShown) {

				Chartboost.showInterstitial (CBLocation.Default);

				ShowInterstitial ();

				interstitial.Destroy();
				RequestInterstitial();		

			}
		
		
		if(GUI.Button (new Rect(0, 0, Screen.width, Screen.height), string.Empty, lose))
			
		{
			
			isComplete = false;
			
			isloading = true;
			
			youlose = false;		
			
		}
		
		
		}
		
		adsShown = true;
		
		GUI.Box(new Rect(Screen.width/2, Screen.height/2, Screen.width/4, Screen.height/4), string.Empty, winPos);
		
	}
	
	
	
	
	
	
	void DoLoading(int windowID){
		
		
	Chartboost.showInterstitial (CBLocation.Default);

	ShowInterstitial ();
		
		Time.timeScale = 1;
		Application.LoadLevel(l);
		
	}
	
}
