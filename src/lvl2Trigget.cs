/*
 * Level-two finish trigger: the first arrival tagged car sets youwin and stores code2 = 6 and LVL3
 * = 1, while an arrival tagged ai1 or ai3 sets youlose. OnGUI then shows one full-screen button.
 * The win button goes to LoadLVL, and the lose button sets isloading so that a window whose
 * callback loads LVLUNLOCK opens.
 */
using UnityEngine;

public class lvl2Trigget : MonoBehaviour {
	public bool isloading;
	public bool youwin;
	public bool youlose;
	public GUISkin winner;
	public GUIStyle win;
	public GUIStyle lose;
	public GUIStyle loading;
	// Use this for initialization
	void OnEnable(){
	}
	void Start () {
		win = winner.GetStyle ("win");
		lose = winner.GetStyle("lose");
		loading = winner.GetStyle("loading");
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter(Collider other){
		// The first car to arrive decides; later arrivals change nothing.
		if(youwin || youlose) return;
		if(other.gameObject.tag == "car"){
			youwin = true;
			PlayerPrefs.SetInt("code2",6);
			PlayerPrefs.SetInt("LVL3",1);
		} else if(other.gameObject.tag == "ai1"){
			youlose = true;
		} else if(other.gameObject.tag == "ai2"){
			youlose = false;
		} else if(other.gameObject.tag == "ai3"){
			youlose = true;
		}
	}
	
	void OnGUI(){
		GUI.depth = -1;
		Rect loadingRect = new Rect(0f,0f, Screen.width, Screen.height);
		// This check comes before the result buttons, so on the frame after the lose press the
		// window is drawn even though youlose has been cleared.
		if(isloading ==true){
			loadingRect = GUI.Window (0,loadingRect, DoLoading,string.Empty, loading);
		}
		if (youwin == true){
			if (GUI.Button(new Rect(0f,0f, Screen.width, Screen.height),string.Empty,win)){
				PlayerPrefs.SetInt("LVL3",1);
				Application.LoadLevel("LoadLVL");
			}
		}
		if(youlose == true)
		{
			if (GUI.Button(new Rect(0f,0f, Screen.width, Screen.height),string.Empty,lose)){
				isloading = true;
				youlose = false;
				
			}
		}
		
	}
	void DoLoading(int windowID){
		Application.LoadLevel("LVLUNLOCK");
	}
}
