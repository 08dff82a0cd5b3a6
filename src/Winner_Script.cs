/*
 * Shows a full-screen window holding one full-screen button drawn with the skin's "level" style;
 * any click on it loads the "LoadLVL" scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Winner_Script : MonoBehaviour {

	public GUISkin Winner_Screen;
	GUIStyle Winner;

	void Start () {

		// The style must exist in the assigned skin before OnGUI draws the button.
		Winner=Winner_Screen.GetStyle("level");

	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnGUI () {
		
		Rect windowRect = new Rect (0, 0, Screen.width, Screen.height); 


		// Window id 0 is re-declared every GUI pass, so the window always fills the current screen
		// size.
		windowRect = GUI.Window(0, windowRect, DoMyWindow, string.Empty);
		
	}
	

	
	void DoMyWindow(int windowID) {
		
		if (GUI.Button (new Rect (0, 0,Screen.width, Screen.height ),string.Empty,Winner)) 
		{
			
			Application.LoadLevel("LoadLVL");		
		} 	
	}
	
	
}
