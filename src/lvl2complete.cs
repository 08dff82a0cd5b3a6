/*
 * Level-two results screen driven by the racer's rank. When Player enters the trigger, time is
 * frozen, the level is flagged complete and a Chartboost rewarded video is shown. Each Update
 * after that reads rank from the ResetCar on the PLAYER object, picks a placement style and writes
 * the progress keys. OnGUI draws the result window. Its buttons restore timeScale before loading a
 * scene, because timeScale stays 0 from the trigger onward.
 */
using UnityEngine;
using ChartboostSDK;

public class lvl2complete : MonoBehaviour {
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
	GameObject player;
	ResetCar resetcar;
	public bool isComplete;
	public bool youlose;
	public bool isloading;
	int rank;
	// Use this for initialization
	void OnEnable(){
		Chartboost.cacheRewardedVideo(CBLocation.Default);
		
	}
	void Start () {
		player = GameObject.Find ("PLAYER");
		// Needs a scene object named PLAYER that carries ResetCar; if none exists, GameObject.Find
		// returns null and this line throws.
		resetcar = player.GetComponent<ResetCar>();
	
		print (player.name);
		PlayerPrefs.SetInt("code2",0);
		PlayerPrefs.SetInt("code2",0);
		PlayerPrefs.SetInt ("code2",0);
		youlose = false;
		isloading = false;
		isComplete = false;
		winBG = FinishSkin.GetStyle ("WinBG");
		_1st = FinishSkin.GetStyle ("1st");
		_2nd = FinishSkin.GetStyle("2nd");
		_3rd = FinishSkin.GetStyle("3rd");
		_4th = FinishSkin.GetStyle("4th");
		back = FinishSkin.GetStyle ("Back");
		playagain = FinishSkin.GetStyle ("PlayAgain");
		lose = FinishSkin.GetStyle("lose");
		loading = FinishSkin.GetStyle("loading");
		play = FinishSkin.GetStyle("Play");
		levelcomplete = FinishSkin.GetStyle("levelcomplete");
	}		
	
	// Update is called once per frame
	void Update () {
		print ("rank = " + rank + isComplete);

		if(isComplete == true){
			rank = resetcar.rank;
			// Ranks 1, 2 and 3 store code2 as 6, 5 or 4 and unlock LVL3. Any other rank, including
			// 0, counts as a loss and clears LVL3. This runs every frame while isComplete holds,
			// so a later rank change rewrites the keys.
			switch(rank){
			case 1:
				winPos = _1st;
				youlose = false;
				PlayerPrefs.SetInt ("code2",6);
				PlayerPrefs.SetInt("LVL3",1);
				break;
			case 2:
				winPos = _2nd;
				youlose = false;
				PlayerPrefs.SetInt ("code2",5);
				PlayerPrefs.SetInt("LVL3",1);
				break;
			case 3:
				winPos = _3rd;
				youlose = false;
				PlayerPrefs.SetInt ("code2",4);
				PlayerPrefs.SetInt("LVL3",1);
				break;
			default:
				winPos = _4th;
				youlose = true;
				PlayerPrefs.SetInt("code3",0);
				PlayerPrefs.SetInt("code3",0);
				PlayerPrefs.SetInt ("code3",0);
				PlayerPrefs.SetInt("LVL3",0);

				break;
			}
		}
	}
	void OnTriggerEnter(Collider other){
		if(other.tag == "Player"){
			// A timeScale of 0 halts time-driven movement while the window is up; each scene load
			// below sets it back to 1 first.
			Time.timeScale = 0f;
			isComplete = true;
			Chartboost.showRewardedVideo(CBLocation.Default);
			print ("level Complete");
			
		}
	}
	void OnGUI(){
		Rect loadingRect = new Rect(0f,0f, Screen.width, Screen.height);
		if(isloading ==true){
			loadingRect = GUI.Window (0,loadingRect, DoLoading,string.Empty, loading);
		}
		Rect winRect = new Rect(0f,0f, Screen.width, Screen.height);
		if (isComplete == true){
			// Both windows use id 0. After a lose press isComplete is false, so only the loading
			// window remains, and its callback reloads LVL2.
			winRect = GUI.Window (0, winRect, DoComplete,string.Empty, winBG);
		}

	}
	void DoComplete(int windowID){
		if (GUI.Button(new Rect(Screen.width/20, Screen.height/1.225f, Screen.width/10, Screen.height/8),string.Empty, back)){
			Time.timeScale = 1f;
			Application.LoadLevel("LoadLVL");
			
		}
		
		if (!youlose && GUI.Button(new Rect(Screen.width/1.4f, Screen.height/1.225f, Screen.width/4, Screen.height/8),string.Empty, play)){
			Time.timeScale = 1f;
			Application.LoadLevel("LVL3");
			
		}
		if(youlose == true)
		{
			if (GUI.Button(new Rect(0f,0f, Screen.width, Screen.height),string.Empty,lose)){
				isloading = true;
				isComplete = false;
				youlose = false;
				
			}
		}
		GUI.Box(new Rect(Screen.width/2,Screen.height/2, Screen.width/4, Screen.height/4),string.Empty, winPos );
	}
	void DoLoading(int windowID){
		
		Time.timeScale = 1f;
		Application.LoadLevel("LVL2");
	}
}
