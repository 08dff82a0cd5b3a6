/*
 * Shows the end-of-race screen for a level and saves how the player placed. Start finds the object
 * named PLAYER, caches its ResetCar, loads the GUI styles from FinishSkin and copies scoretotal1
 * into the player's collectedcoins. When the player enters this trigger, the game pauses and
 * isComplete is set. Each Update then reads ResetCar.rank, picks a place style and writes
 * PlayerPrefs; any rank other than 1 to 3 counts as a loss. OnGUI draws the results window, and a
 * loss tap switches to a loading window that resumes time and loads the scene named in l.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using ChartboostSDK;

public class LevelComplete1 : MonoBehaviour {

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
	

	void OnEnable(){
		
		Chartboost.cacheRewardedVideo (CBLocation.Default);
		
		
	}

	void Start () {
		
		//choose failing conditions 
		
		PlayerPrefs.SetInt("code1",0);
		// Clears code1 so an earlier run's grade does not last until a finish writes 1 to 3.
		PlayerPrefs.SetInt("code1",0);
		PlayerPrefs.SetInt("code1",0);
		
		player = GameObject.Find("PLAYER");
		
		// The scene needs an active object named exactly PLAYER; if none is found, player is null
		// and this line throws.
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
		
		// Only the value at Start reaches the player, because Update overwrites scoretotal1 with
		// totalscore every frame.
		player.GetComponent<scoreplayer>().collectedcoins = scoretotal1;
		
	}
	
	void Update () {
		
		scoretotal1 = totalscore;
		
		
		print("rank = " + rank + isComplete);
		
		if (isComplete) {
			
			// Rank is read again every frame while complete, so the style and preferences follow
			// any change ResetCar makes after the finish.
			rank = resetcar.rank;
			
			// Rank 2 selects _2nd, sets code1 to 2 and LVL2 to 1. Rank 0 or 4 falls to default and
			// marks a loss.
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
				
				// Keeps the game paused on a loss.
				Time.timeScale = 0;
				
				break;
				
			}			
			
		}
		
		
		
	}

	
	//when player completes level at certain position on the map
	
	
	
	void OnTriggerEnter (Collider other){
		
		if (other.tag == "Player") {
			
			// Update still runs while timeScale is 0, so the rank switch keeps working after the
			// pause.
			Time.timeScale = 0;
			
			isComplete = true;

			Chartboost.showRewardedVideo(CBLocation.Default);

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
		
		// Each ai tag stops only its own car, and that car's field must be set in the inspector.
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
		
		// Both windows use ID 0. The lose button clears isComplete when it sets isloading, so only
		// one window is drawn at a time.
		if (isloading)
			
			loadingRect = GUI.Window(0, loadingRect, DoLoading, string.Empty, loading);
		
		Rect winRect = new Rect( 0,0,Screen.width,Screen.height);
		
		if(isComplete)
			
			winRect = GUI.Window(0, winRect, DoComplete, string.Empty, winBG);
		
	}
	
	
	
	
	void DoComplete(int windowID) {
		
		//buttons for back and play again

		if(GUI.Button (new Rect(Screen.width/20, Screen.height/1.225f, Screen.width/10, Screen.height/8), string.Empty, back)){
			
			Time.timeScale = 1;
			Application.LoadLevel("LoadLVL");
			
		}
		
		// Play is hidden after a loss, so the only way forward is the lose button or back.
		if(!youlose && GUI.Button (new Rect(Screen.width/1.4f, Screen.height/1.225f, Screen.width/4, Screen.height/8), string.Empty, play)){
			
			Time.timeScale = 1;
			Application.LoadLevel("LVL2");
			
		}
		
		
		if (youlose) {
			
			// This button fills the whole window and a loss leaves out play, so any tap after a
			// loss but on back switches to the loading window.
			if(GUI.Button (new Rect(0, 0, Screen.width, Screen.height), string.Empty, lose))
				
			{
				
				isComplete = false;
				
				isloading = true;
				
				youlose = false;		
				
			}			
			
		}
		
		GUI.Box(new Rect(Screen.width/2, Screen.height/2, Screen.width/4, Screen.height/4), string.Empty, winPos);
		
	}
	
	

	void DoLoading(int windowID){

		// Time is restored before loading, so the next scene does not start paused.
		Time.timeScale = 1;
		Application.LoadLevel(l);
		
	}

	
}
