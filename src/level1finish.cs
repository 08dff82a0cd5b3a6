/*
 * Finish-line trigger that records a win when an object tagged car arrives first, or a loss when
 * one tagged ai1, ai2 or ai3 does, and then shows a full-screen button for the result. The win
 * button loads the LoadLVL scene. The lose button sets isloading, and on the next OnGUI pass a
 * window opens whose draw callback loads LVLUNLOCK.
 */
using UnityEngine;

public class level1finish : MonoBehaviour {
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
			// These keys are written on arrival and again when the win button is pressed, so
			// progress is stored even if the button is never pressed.
			PlayerPrefs.SetInt("code1",3);
			PlayerPrefs.SetInt("LVL2",1);
		} else if(other.gameObject.tag == "ai1" || other.gameObject.tag == "ai2" || other.gameObject.tag == "ai3"){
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
		if(isloading ==true){
			loadingRect = GUI.Window (0,loadingRect, DoLoading,string.Empty, loading);
		}
		if (youwin == true){
			if (GUI.Button(new Rect(0f,0f, Screen.width, Screen.height),string.Empty,win)){
				PlayerPrefs.SetInt("LVL2",1);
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
