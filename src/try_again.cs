/*
 * On enable, caches a Chartboost rewarded video at the default location and requests it to be
 * shown. A full-screen "tryagain" button then reloads scene "LVL1".
 */
using UnityEngine;
using ChartboostSDK;

public class Try_Again : MonoBehaviour {

	public GUISkin Try_Again1;
	public GUIStyle tryagain;

	void OnEnable () {
		Chartboost.cacheRewardedVideo(CBLocation.Default);
		Chartboost.showRewardedVideo(CBLocation.Default);
	}

	// Use this for initialization
	void Start () {
		tryagain = Try_Again1.GetStyle("tryagain");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI(){

	if (GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, tryagain)) {
	
		Application.LoadLevel("LVL1");

		}

	}
}
