/*
 * Draws a full-screen level-select grid with Unity's immediate-mode GUI and decides each tile's
 * look from values stored in PlayerPrefs. Start fetches every style from the assigned GUISkin. On
 * each GUI event, OnGUI opens a main window whose callback, DoMyWindow, lays out four rows of four
 * tiles by dividing the Screen dimensions, so the layout scales with resolution. A tile whose
 * "LVLn" key reads 0 gets a lock overlay; otherwise its background becomes a button that loads
 * that level's loading scene, and a separate "coden" value picks how many filled stars to paint.
 * The first tile instead sets isloading, which makes OnGUI open a second window whose callback
 * loads "lvl1".
 */
using UnityEngine;
using System.Collections;
using ChartboostSDK;
/// <summary>
/// With this attribute the MonoBehaviour callbacks, including Start and OnGUI, also run in the
/// editor outside Play mode, so the grid draws in the Scene/Game view while editing.
/// </summary>
[ExecuteInEditMode()]

public class LVLUNLOCK : MonoBehaviour {
	
	/// <summary>
	/// Skin that every style is looked up from by name in Start; it has to be assigned in the
	/// Inspector, because Start dereferences it before anything else.
	/// </summary>
	public GUISkin Unlock ;
	
	GUIStyle MainBg;
	/// <summary>
	/// Badge styles for tiles 1 to 16, each drawn as a small button inside its tile.
	/// </summary>
	GUIStyle LVL1;
	GUIStyle LVL2;
	GUIStyle LVL3;
	GUIStyle LVL4;
	GUIStyle LVL5;
	GUIStyle LVL6;
	GUIStyle LVL7;
	GUIStyle LVL8;
	GUIStyle LVL9;
	GUIStyle LVL10;
	GUIStyle LVL11;
	GUIStyle LVL12;
	GUIStyle LVL13;
	GUIStyle LVL14;
	GUIStyle LVL15;
	GUIStyle LVL16;
	/// <summary>
	/// Padlock overlay drawn in place of the badge and stars when a tile's unlock key reads 0.
	/// </summary>
	GUIStyle Lock;
	/// <summary>
	/// Star is the empty star slot drawn as a button; star4 is the filled star painted over a slot
	/// according to the tile's code value.
	/// </summary>
	GUIStyle Star;
	/// <summary>
	/// BackImage and backimage are both filled from the same "backimage" skin entry in Start, so
	/// either gives the same tile background.
	/// </summary>
	GUIStyle BackImage;
	GUIStyle loading;
	GUIStyle star4;
	GUIStyle backimage;
	public bool backimage1 = true;
	public Texture loading1;
	/// <summary>
	/// Set by the first tile's button; while true, OnGUI opens the loading window on every GUI
	/// event.
	/// </summary>
	public bool isloading = false;

	/// <summary>
	/// Unity calls this every time the component is enabled, so each enable requests an
	/// interstitial to be cached at the default location and then asks Chartboost to show one.
	/// </summary>
	void OnEnable() {
		
		Chartboost.cacheInterstitial(CBLocation.Default);		
		Chartboost.showInterstitial(CBLocation.Default);
		
	}
	

	// Use this for initialization
	void Start () {
		// Each name must match a custom style in the skin exactly; the fields stay null until
		// Start has run, and OnGUI uses them from then on.
		LVL1 = Unlock.GetStyle ("LVL1");
		LVL2 = Unlock.GetStyle ("LVL2");
		LVL3 = Unlock.GetStyle ("LVL3");
		LVL4 = Unlock.GetStyle ("LVL4");
		LVL5 = Unlock.GetStyle ("LVL5");
		LVL6 = Unlock.GetStyle ("LVL6");
		LVL7 = Unlock.GetStyle ("LVL7");
		LVL8 = Unlock.GetStyle ("LVL8");
		LVL9 = Unlock.GetStyle ("LVL9");
		LVL10 = Unlock.GetStyle ("LVL10");
		LVL11 = Unlock.GetStyle ("LVL11");
		LVL12 = Unlock.GetStyle ("LVL12");
		LVL13 = Unlock.GetStyle ("LVL13");
		LVL14 = Unlock.GetStyle ("LVL14");
		LVL15 = Unlock.GetStyle ("LVL15");
		LVL16 = Unlock.GetStyle ("LVL16");
		Lock = Unlock.GetStyle ("Lock");
		Star = Unlock.GetStyle ("Star");
		star4 = Unlock.GetStyle ("star4");
		MainBg = Unlock.GetStyle ("MainBg");
		// Same skin entry as the backimage field below.
		BackImage = Unlock.GetStyle ("backimage"); 
		loading = Unlock.GetStyle ("loading"); 
		backimage = Unlock.GetStyle ("backimage"); 
	}
	
	// Update is called once per frame
	void Update () {
	}


	/// <summary>
	/// Unity calls OnGUI several times per frame, once per GUI event such as Layout, Repaint and
	/// input, so everything here and in the window callbacks runs repeatedly each frame.
	/// </summary>
	void OnGUI () {
		Rect loadingRect = new Rect (0,0, Screen.width, Screen.height);
	if (isloading) {
		// Window id 1 is kept distinct from the main window's id 0, since GUI.Window tells windows
		// apart by id; DoLoading is its content callback.
		loadingRect = GUI.Window(1, loadingRect, DoLoading, "", loading);
	}
		Rect windowRect = new Rect (0,0, Screen.width, Screen.height);
		// The main window covers the whole screen with the MainBg style and is drawn whether or
		// not the loading window is open.
		windowRect = GUI.Window (0 , windowRect, DoMyWindow, "", MainBg);
		
		

		
		}
	
	/// <summary>
	/// Runs as the loading window's callback on each GUI event while isloading is true;
	/// Application.LoadLevel loads a scene by name, so a scene called "lvl1" must be in the build
	/// settings.
	/// </summary>
	void DoLoading (int windowID) {
		Application.LoadLevel("lvl1"); 
	}

	/// <summary>
	/// Coordinates here are relative to the window, which starts at (0,0) and fills the screen, so
	/// they match screen coordinates. Tile columns sit at width/100, /4, /2.05 and /1.37 and rows
	/// at height/70, /3.8, /1.95 and /1.33, each tile being a quarter of the screen on each side.
	/// On 1920x1080 the second column starts at x = 480 and the second row at y ≈ 284. Divisions by
	/// an int such as /100 or /70 are integer divisions, so 1080/70 gives 15, while divisions by a
	/// float literal such as /5.5f keep the fraction.
	/// </summary>
	void DoMyWindow (int windowID) {
				
		// Tile 1 has no lock check. Clicking it does not load directly: it sets isloading, so on
		// the next OnGUI pass the loading window opens and its callback calls LoadLevel.
		if (GUI.Button(new Rect(Screen.width/100, Screen.height/70, Screen.width/4, Screen.height/4), "" , BackImage)) {
			isloading = true;
		}
		
		// Draws the tile-1 badge; a click runs no code.
		if (GUI.Button(new Rect(Screen.width/12, Screen.height/15, Screen.width/15, Screen.height/8), "" , LVL1)) {
		} 
	
		// Three empty star slots stacked at height/20, /9 and /6 in a column at width/5.5; the
		// filled-star labels further down are drawn after them so they paint on top.
		if (GUI.Button(new Rect(Screen.width/5.5f, Screen.height/20, Screen.width/40, Screen.height/20), "" , Star)) {
		} 
		if (GUI.Button(new Rect(Screen.width/5.5f, Screen.height/9, Screen.width/40, Screen.height/20), "" , Star)) {
		} 
		if (GUI.Button(new Rect(Screen.width/5.5f, Screen.height/6, Screen.width/40, Screen.height/20), "" , Star)) {
		} 


		// "code1" selects the filled stars for tile 1: 1 fills the top slot, 2 the top two, 3 all
		// three. GetInt returns 0 for a missing key, and any value other than 1 to 3 fills none.
		if (PlayerPrefs.GetInt ("code1") == 1) {
			// Logged from inside the GUI callback, so it is written several times per frame while
			// the value holds.
			Debug.Log ("star3"); 
			GUI.Label (new Rect(Screen.width/5.5f, Screen.height/20, Screen.width/40, Screen.height/20), "" , star4); 

		}
		if (PlayerPrefs.GetInt ("code1") == 2) {
			Debug.Log ("star2"); 
			GUI.Label (new Rect(Screen.width/5.5f, Screen.height/9, Screen.width/40, Screen.height/20), "" , star4); 
			GUI.Label (new Rect(Screen.width/5.5f, Screen.height/20, Screen.width/40, Screen.height/20), "" , star4); 
		}
		if (PlayerPrefs.GetInt ("code1") == 3) {
			// Logs the "star1" key, which no other code here reads.
			Debug.Log (PlayerPrefs.GetInt ("star1")); 
			GUI.Label (new Rect(Screen.width/5.5f, Screen.height/6, Screen.width/40, Screen.height/20), "" , star4); 
			GUI.Label (new Rect(Screen.width/5.5f, Screen.height/9, Screen.width/40, Screen.height/20), "" , star4); 
			GUI.Label (new Rect(Screen.width/5.5f, Screen.height/20, Screen.width/40, Screen.height/20), "" , star4); 
		}


		// LVL 2 
		GUI.Label (new Rect(Screen.width/4, Screen.height/70, Screen.width/4, Screen.height/4), "" , BackImage);
		// A missing "LVL2" key reads as 0 and keeps the tile locked; any nonzero value unlocks it.
		// The background label above is drawn in both cases.
		if (PlayerPrefs.GetInt ("LVL2") == 0) {
			GUI.Label (new Rect(Screen.width/3, Screen.height/25, Screen.width/15, Screen.height/5), "" , Lock); 
		} else {
			// Same rect as the background label, so the unlocked tile's whole background acts as
			// the button that loads "loading2".
			if (GUI.Button(new Rect(Screen.width/4, Screen.height/70, Screen.width/4, Screen.height/4), "" , BackImage)) {
				Application.LoadLevel("loading2"); 
			}
			
			// A click on the badge only writes a log line.
			if (GUI.Button(new Rect(Screen.width/3, Screen.height/15, Screen.width/15, Screen.height/8), "" , LVL2)) {
				Debug.Log("adasd");
			} 
			if (GUI.Button(new Rect(Screen.width/2.4f, Screen.height/20, Screen.width/40, Screen.height/20), "" , Star)) {
			} 
			if (GUI.Button(new Rect(Screen.width/2.4f, Screen.height/9, Screen.width/40, Screen.height/20), "" , Star)) {
			} 
			if (GUI.Button(new Rect(Screen.width/2.4f, Screen.height/6, Screen.width/40, Screen.height/20), "" , Star)) {
			} 
		}
		// Star codes are numbered on from tile to tile: tile n uses 3n-2, 3n-1 and 3n for one, two
		// and three stars, so tile 2 uses 4 to 6 and tile 5 uses 13 to 15. These checks sit
		// outside the lock branch, so filled stars are painted even on a locked tile.
		if (PlayerPrefs.GetInt ("code2") == 4) {
			GUI.Label (new Rect(Screen.width/2.4f, Screen.height/20, Screen.width/40, Screen.height/20), "" , star4); 

		}
		if (PlayerPrefs.GetInt ("code2") == 5) {
			GUI.Label (new Rect(Screen.width/2.4f, Screen.height/9, Screen.width/40, Screen.height/20), "" , star4); 
			GUI.Label (new Rect(Screen.width/2.4f, Screen.height/20, Screen.width/40, Screen.height/20), "" , star4); 
		}
		if (PlayerPrefs.GetInt ("code2") == 6) {
			GUI.Label (new Rect(Screen.width/2.4f, Screen.height/6, Screen.width/40, Screen.height/20), "" , star4); 
			GUI.Label (new Rect(Screen.width/2.4f, Screen.height/9, Screen.width/40, Screen.height/20), "" , star4); 
			GUI.Label (new Rect(Screen.width/2.4f, Screen.height/20, Screen.width/40, Screen.height/20), "" , star4); 
		}		 


		
		
		
		
		
		// LVL 3 
		
		GUI.Label (new Rect(Screen.width/2.05f, Screen.height/70, Screen.width/4, Screen.height/4), "" , backimage);
		// Tile 3, third column: the background is at width/2.05 (≈ 937 px on a 1920-wide screen),
		// the lock and badge at width/1.72 and the star column at width/1.53.
		if (PlayerPrefs.GetInt ("LVL3") == 0) {
			GUI.Label (new Rect(Screen.width/1.72f, Screen.height/25, Screen.width/15, Screen.height/5), "" , Lock); 
		} else {
			if (GUI.Button(new Rect(Screen.width/2.05f, Screen.height/70, Screen.width/4, Screen.height/4), "" , BackImage)) {
				// Loads the scene named "loading3"; the other unlocked tiles follow the same
				// "loadingN" naming.
				Application.LoadLevel("loading3"); 
			}
			
			if (GUI.Button(new Rect(Screen.width/1.72f, Screen.height/15, Screen.width/15, Screen.height/8), "" , LVL3)) {
			}
			if (GUI.Button(new Rect(Screen.width/1.53f, Screen.height/20, Screen.width/40, Screen.height/20), "" , Star)) {
			} 
			if (GUI.Button(new Rect(Screen.width/1.53f, Screen.height/9, Screen.width/40, Screen.height/20), "" , Star)) {
			} 
			if (GUI.Button(new Rect(Screen.width/1.53f, Screen.height/6, Screen.width/40, Screen.height/20), "" , Star)) {
			} 
		}
		// Codes 7, 8 and 9 give tile 3 one, two or three stars.
		if (PlayerPrefs.GetInt ("code3") == 7) {
			GUI.Label (new Rect(Screen.width/1.53f, Screen.height/20, Screen.width/40, Screen.height/20), "" , star4); 
			
		}
		if (PlayerPrefs.GetInt ("code3") == 8) {
			GUI.Label (new Rect(Screen.width/1.53f, Screen.height/9, Screen.width/40, Screen.height/20), "" , star4); 
			GUI.Label (new Rect(Screen.width/1.53f, Screen.height/20, Screen.width/40, Screen.height/20), "" , star4); 
		}
		if (PlayerPrefs.GetInt ("code3") == 9) {
			GUI.Button(new Rect(Screen.width/1.53f, Screen.height/6, Screen.width/40, Screen.height/20), "" , star4); 
			GUI.Label (new Rect(Screen.width/1.53f, Screen.height/9, Screen.width/40, Screen.height/20), "" , star4); 
			GUI.Label (new Rect(Screen.width/1.53f, Screen.height/20, Screen.width/40, Screen.height/20), "" , star4); 
		}		 
		
		

		// LVL 4
		
		
		GUI.Label (new Rect(Screen.width/1.37f, Screen.height/70, Screen.width/4, Screen.height/4), "" , BackImage);
		// Tile 4, fourth column: the background starts at width/1.37 (≈ 1401 px on 1920), the lock
		// and badge at width/1.225 and the stars at width/1.12.
		if (PlayerPrefs.GetInt ("LVL4") == 0) {
			GUI.Label (new Rect(Screen.width/1.225f, Screen.height/25, Screen.width/15, Screen.height/5), "" , Lock); 
		} else {
			if (GUI.Button(new Rect(Screen.width/1.37f, Screen.height/70, Screen.width/4, Screen.height/4), "" , BackImage)) {
				Application.LoadLevel("loading4"); 
			}
			
			if (GUI.Button(new Rect(Screen.width/1.225f, Screen.height/15, Screen.width/15, Screen.height/8), "" , LVL4)) {
			}
			if (GUI.Button(new Rect(Screen.width/1.12f, Screen.height/20, Screen.width/40, Screen.height/20), "" , Star)) {
			} 
			if (GUI.Button(new Rect(Screen.width/1.12f, Screen.height/9, Screen.width/40, Screen.height/20), "" , Star)) {
			} 
			if (GUI.Button(new Rect(Screen.width/1.12f, Screen.height/6, Screen.width/40, Screen.height/20), "" , Star)) {
			} 
		}
		// Codes 10 to 12 give tile 4 one to three stars.
		if (PlayerPrefs.GetInt ("code4") == 10) {
			GUI.Label (new Rect(Screen.width/1.12f, Screen.height/20, Screen.width/40, Screen.height/20), "" , star4); 
		}
		if (PlayerPrefs.GetInt ("code4") == 11) {
			GUI.Label (new Rect(Screen.width/1.12f, Screen.height/9, Screen.width/40, Screen.height/20), "" , star4); 
			GUI.Label (new Rect(Screen.width/1.12f, Screen.height/20, Screen.width/40, Screen.height/20), "" , star4); 
		}
		if (PlayerPrefs.GetInt ("code4") == 12) {
			GUI.Label (new Rect(Screen.width/1.12f, Screen.height/6, Screen.width/40, Screen.height/20), "" , star4); 
			GUI.Label (new Rect(Screen.width/1.12f, Screen.height/9, Screen.width/40, Screen.height/20), "" , star4); 
			GUI.Label (new Rect(Screen.width/1.12f, Screen.height/20, Screen.width/40, Screen.height/20), "" , star4); 
		}		 
		

		
		// LVL 5
		
		
		GUI.Label (new Rect(Screen.width/100, Screen.height/3.8f, Screen.width/4, Screen.height/4), "" , BackImage);
		// Tile 5 opens the second row: the background is at height/3.8, the lock at height/3.5,
		// the badge at height/3.1 and the star slots at height/3.3, /2.8 and /2.4.
		if (PlayerPrefs.GetInt ("LVL5") == 0) {
			GUI.Label (new Rect(Screen.width/10, Screen.height/3.5f, Screen.width/15, Screen.height/5), "" , Lock); 
		} else {
			if (GUI.Button(new Rect(Screen.width/100, Screen.height/3.8f, Screen.width/4, Screen.height/4), "" , BackImage)) {
				Debug.Log("lvl5"); 
				// Loads "loading5" right after logging.
				Application.LoadLevel("loading5"); 
			}
			
			if (GUI.Button(new Rect(Screen.width/10, Screen.height/3.1f, Screen.width/15, Screen.height/8), "" , LVL5)) {
			}
			if (GUI.Button(new Rect(Screen.width/5.5f, Screen.height/3.3f, Screen.width/40, Screen.height/20), "" , Star)) {
			} 
			if (GUI.Button(new Rect(Screen.width/5.5f, Screen.height/2.8f, Screen.width/40, Screen.height/20), "" , Star)) {
			} 
			if (GUI.Button(new Rect(Screen.width/5.5f, Screen.height/2.4f, Screen.width/40, Screen.height/20), "" , Star)) {
			} 
		}
		// Codes 13 to 15 give tile 5 one to three stars.
		if (PlayerPrefs.GetInt ("code5") == 13) {
			GUI.Label (new Rect(Screen.width/5.5f, Screen.height/3.3f, Screen.width/40, Screen.height/20), "" , star4); 
		}
		if (PlayerPrefs.GetInt ("code5") == 14) {
			GUI.Label (new Rect(Screen.width/5.5f, Screen.height/2.8f, Screen.width/40, Screen.height/20), "" , star4); 
			GUI.Label (new Rect(Screen.width/5.5f, Screen.height/3.3f, Screen.width/40, Screen.height/20), "" , star4); 
		}
		if (PlayerPrefs.GetInt ("code5") == 15) {
			GUI.Label (new Rect(Screen.width/5.5f, Screen.height/2.4f, Screen.width/40, Screen.height/20), "" , star4); 
			GUI.Label (new Rect(Screen.width/5.5f, Screen.height/2.8f, Screen.width/40, Screen.height/20), "" , star4); 
			GUI.Label (new Rect(Screen.width/5.5f, Screen.height/3.3f, Screen.width/40, Screen.height/20), "" , star4); 
		}	
				

		
		

		// LVL 6 
		
		GUI.Label (new Rect(Screen.width/4, Screen.height/3.8f, Screen.width/4, Screen.height/4), "" , BackImage);
		// Tile 6 reuses column 2's x positions with the second row's y positions.
		if (PlayerPrefs.GetInt ("LVL6") == 0) {
			GUI.Label (new Rect(Screen.width/3, Screen.height/3.5f, Screen.width/15, Screen.height/5), "" , Lock); 
		} else {
			if (GUI.Button(new Rect(Screen.width/4, Screen.height/3.8f, Screen.width/4, Screen.height/4), "" , BackImage)) {
				Debug.Log("LVL6"); 
				Application.LoadLevel("loading6"); 
			}
			
			if (GUI.Button(new Rect(Screen.width/3, Screen.height/3.1f, Screen.width/15, Screen.height/8), "" , LVL6)) {
			}
			if (GUI.Button(new Rect(Screen.width/2.4f, Screen.height/3.3f, Screen.width/40, Screen.height/20), "" , Star)) {
			} 
			if (GUI.Button(new Rect(Screen.width/2.4f, Screen.height/2.8f, Screen.width/40, Screen.height/20), "" , Star)) {
			} 
			if (GUI.Button(new Rect(Screen.width/2.4f, Screen.height/2.4f, Screen.width/40, Screen.height/20), "" , Star)) {
			} 
		}
		// Codes 16 to 18 give tile 6 one to three stars.
		if (PlayerPrefs.GetInt ("code6") == 16) {
			GUI.Label (new Rect(Screen.width/2.4f, Screen.height/3.3f, Screen.width/40, Screen.height/20), "" , star4); 
		}
		if (PlayerPrefs.GetInt ("code6") == 17) {
			GUI.Label (new Rect(Screen.width/2.4f, Screen.height/2.8f, Screen.width/40, Screen.height/20), "" , star4); 
			GUI.Label (new Rect(Screen.width/2.4f, Screen.height/3.3f, Screen.width/40, Screen.height/20), "" , star4); 
		}
		if (PlayerPrefs.GetInt ("code6") == 18) {
			GUI.Label (new Rect(Screen.width/2.4f, Screen.height/2.4f, Screen.width/40, Screen.height/20), "" , star4); 
			GUI.Label (new Rect(Screen.width/2.4f, Screen.height/2.8f, Screen.width/40, Screen.height/20), "" , star4); 
			GUI.Label (new Rect(Screen.width/2.4f, Screen.height/3.3f, Screen.width/40, Screen.height/20), "" , star4); 
		}		 
		
		
		
		//  LVL 7
		
		GUI.Label (new Rect(Screen.width/2.05f, Screen.height/3.8f, Screen.width/4, Screen.height/4), "" , BackImage);
		// Tile 7 uses column 3's x positions on the second row.
		if (PlayerPrefs.GetInt ("LVL7") == 0) {
			GUI.Label (new Rect(Screen.width/1.72f, Screen.height/3.5f, Screen.width/15, Screen.height/5), "" , Lock); 
		} else {
			if (GUI.Button(new Rect(Screen.width/2.05f, Screen.height/3.8f, Screen.width/4, Screen.height/4), "" , BackImage)) {
				Application.LoadLevel("loading7"); 
			}
			
			if (GUI.Button(new Rect(Screen.width/1.72f, Screen.height/3.1f, Screen.width/15, Screen.height/8), "" , LVL7)) {
			}
			if (GUI.Button(new Rect(Screen.width/1.53f, Screen.height/3.3f, Screen.width/40, Screen.height/20), "" , Star)) {
			} 
			if (GUI.Button(new Rect(Screen.width/1.53f, Screen.height/2.8f, Screen.width/40, Screen.height/20), "" , Star)) {
			} 
			if (GUI.Button(new Rect(Screen.width/1.53f, Screen.height/2.4f, Screen.width/40, Screen.height/20), "" , Star)) {
			} 
		}
		// Codes 19 to 21 give tile 7 one to three stars.
		if (PlayerPrefs.GetInt ("code7") == 19) {
			GUI.Label (new Rect(Screen.width/1.53f, Screen.height/3.3f, Screen.width/40, Screen.height/20), "" , star4); 
		}
		if (PlayerPrefs.GetInt ("code7") == 20) {
			GUI.Label (new Rect(Screen.width/1.53f, Screen.height/2.8f, Screen.width/40, Screen.height/20), "" , star4); 
			GUI.Label (new Rect(Screen.width/1.53f, Screen.height/3.3f, Screen.width/40, Screen.height/20), "" , star4); 
		}
		if (PlayerPrefs.GetInt ("code7") == 21) {
			GUI.Label (new Rect(Screen.width/1.53f, Screen.height/2.4f, Screen.width/40, Screen.height/20), "" , star4); 
			GUI.Label (new Rect(Screen.width/1.53f, Screen.height/2.8f, Screen.width/40, Screen.height/20), "" , star4); 
			GUI.Label (new Rect(Screen.width/1.53f, Screen.height/3.3f, Screen.width/40, Screen.height/20), "" , star4); 
		}		 
		

		// LVL 8 
		
		GUI.Label (new Rect(Screen.width/1.37f, Screen.height/3.8f, Screen.width/4, Screen.height/4), "" , BackImage);
		// Tile 8 uses column 4's x positions on the second row.
		if (PlayerPrefs.GetInt ("LVL8") == 0) {
			GUI.Label (new Rect(Screen.width/1.225f, Screen.height/3.5f, Screen.width/15, Screen.height/5), "" , Lock); 
		} else {
			if (GUI.Button(new Rect(Screen.width/1.37f, Screen.height/3.8f, Screen.width/4, Screen.height/4), "" , BackImage)) {
				Application.LoadLevel("loading8"); 
			}
			
			if (GUI.Button(new Rect(Screen.width/1.225f, Screen.height/3.1f, Screen.width/15, Screen.height/8), "" , LVL8)) {
			}
			if (GUI.Button(new Rect(Screen.width/1.12f, Screen.height/3.3f, Screen.width/40, Screen.height/20), "" , Star)) {
			} 
			if (GUI.Button(new Rect(Screen.width/1.12f, Screen.height/2.8f, Screen.width/40, Screen.height/20), "" , Star)) {
			} 
			if (GUI.Button(new Rect(Screen.width/1.12f, Screen.height/2.4f, Screen.width/40, Screen.height/20), "" , Star)) {
			} 
		}
		// Codes 22 to 24 give tile 8 one to three stars.
		if (PlayerPrefs.GetInt ("code8") == 22) {
			GUI.Label (new Rect(Screen.width/1.12f, Screen.height/3.3f, Screen.width/40, Screen.height/20), "" , star4); 
		}
		if (PlayerPrefs.GetInt ("code8") == 23) {
			GUI.Label (new Rect(Screen.width/1.12f, Screen.height/2.8f, Screen.width/40, Screen.height/20), "" , star4); 
			GUI.Label (new Rect(Screen.width/1.12f, Screen.height/3.3f, Screen.width/40, Screen.height/20), "" , star4); 
		}
		if (PlayerPrefs.GetInt ("code8") == 24) {
			GUI.Label (new Rect(Screen.width/1.12f, Screen.height/2.4f, Screen.width/40, Screen.height/20), "" , star4); 
			GUI.Label (new Rect(Screen.width/1.12f, Screen.height/2.8f, Screen.width/40, Screen.height/20), "" , star4); 
			GUI.Label (new Rect(Screen.width/1.12f, Screen.height/3.3f, Screen.width/40, Screen.height/20), "" , star4); 
		}		 
		
		
		

		// lvl 9
		
		if (GUI.Button(new Rect(Screen.width/100, Screen.height/1.95f, Screen.width/4, Screen.height/4), "" , BackImage)) {
		}
		// Third row, at height/1.95 for the background and height/1.85 for the lock. Tiles 9 to 16
		// all read the "LVL8" key, so all eight lock and unlock together with tile 8, and none of
		// them has a star row or a star code.
		if (PlayerPrefs.GetInt ("LVL8") == 0) {
			GUI.Label (new Rect(Screen.width/10, Screen.height/1.85f, Screen.width/15, Screen.height/5), "" , Lock); 
		} else {
			if (GUI.Button(new Rect(Screen.width/100, Screen.height/1.95f, Screen.width/4, Screen.height/4), "" , BackImage)) {
			}
			
			// Draws the tile-9 badge at height/1.76; a click runs no code.
			if (GUI.Button(new Rect(Screen.width/10, Screen.height/1.76f, Screen.width/15, Screen.height/8), "" , LVL9)) {
			}
		}
		
		
		
		// lvl 10
		
		
		if (GUI.Button(new Rect(Screen.width/4, Screen.height/1.95f, Screen.width/4, Screen.height/4), "" , BackImage)) {
			// Clicks on the tiles from here to tile 16 only write log lines or do nothing; none of
			// them loads a scene.
			Debug.Log("LVasdL1");
		}
		
		if (PlayerPrefs.GetInt ("LVL8") == 0) {
			GUI.Label (new Rect(Screen.width/3, Screen.height/1.85f, Screen.width/15, Screen.height/5), "" , Lock); 
		} else {
			if (GUI.Button(new Rect(Screen.width/4, Screen.height/1.95f, Screen.width/4, Screen.height/4), "" , BackImage)) {
				Debug.Log("LVasdL1");
			}
			
			// Tile-10 badge, column 2 of the third row.
			if (GUI.Button(new Rect(Screen.width/3, Screen.height/1.76f, Screen.width/15, Screen.height/8), "" , LVL10)) {
			}
		}
		
		
		
		
		// lvl 11 
		
		if (GUI.Button(new Rect(Screen.width/2.05f, Screen.height/1.95f, Screen.width/4, Screen.height/4), "" , BackImage)) {
			Debug.Log("LVasdL1");
		}
		
		if (PlayerPrefs.GetInt ("LVL8") == 0) {
			GUI.Label (new Rect(Screen.width/1.72f, Screen.height/1.85f, Screen.width/15, Screen.height/5), "" , Lock); 
		} else {
			if (GUI.Button(new Rect(Screen.width/2.05f, Screen.height/1.95f, Screen.width/4, Screen.height/4), "" , BackImage)) {
			}
			
			// Tile-11 badge, column 3 of the third row.
			if (GUI.Button(new Rect(Screen.width/1.72f, Screen.height/1.76f, Screen.width/15, Screen.height/8), "" , LVL11)) {
			}
		}
		
		
		
		//  lvl 12
		
		if (GUI.Button(new Rect(Screen.width/1.37f, Screen.height/1.95f, Screen.width/4, Screen.height/4), "" , BackImage)) {
			Debug.Log("LVasdL1");
		}
		
		if (PlayerPrefs.GetInt ("LVL8") == 0) {
			GUI.Label (new Rect(Screen.width/1.225f, Screen.height/1.85f, Screen.width/15, Screen.height/5), "" , Lock); 
		} else {
			if (GUI.Button(new Rect(Screen.width/1.37f, Screen.height/1.95f, Screen.width/4, Screen.height/4), "" , BackImage)) {
				Debug.Log("LVasdL1");
			}
			
			// Tile-12 badge, column 4 of the third row.
			if (GUI.Button(new Rect(Screen.width/1.225f, Screen.height/1.76f, Screen.width/15, Screen.height/8), "" , LVL12)) {
			}
		}
		
			// lvl 13 
		
		if (GUI.Button(new Rect(Screen.width/100, Screen.height/1.33f, Screen.width/4, Screen.height/4), "" , BackImage)) {
			Debug.Log("sadasd");
		}
		
		if (PlayerPrefs.GetInt ("LVL8") == 0) {
			GUI.Label (new Rect(Screen.width/10, Screen.height/1.28f, Screen.width/15, Screen.height/5), "" , Lock); 
		} else {
			if (GUI.Button(new Rect(Screen.width/100, Screen.height/1.33f, Screen.width/4, Screen.height/4), "" , BackImage)) {
				Debug.Log("sadasd");
			}
			
			// Tile-13 badge, column 1 of the fourth row.
			if (GUI.Button(new Rect(Screen.width/10, Screen.height/1.24f, Screen.width/15, Screen.height/8), "" , LVL13)) {
			}
		}
		
		
		
		// lvl 14
		
		
		if (GUI.Button(new Rect(Screen.width/4, Screen.height/1.33f, Screen.width/4, Screen.height/4), "" , BackImage)) {
			Debug.Log("LVasdL1");
		}
		
		if (PlayerPrefs.GetInt ("LVL8") == 0) {
			GUI.Label (new Rect(Screen.width/3, Screen.height/1.28f, Screen.width/15, Screen.height/5), "" , Lock); 
		} else {
			if (GUI.Button(new Rect(Screen.width/4, Screen.height/1.33f, Screen.width/4, Screen.height/4), "" , BackImage)) {
				Debug.Log("LVasdL1");
			}
			
			// Tile-14 badge, column 2 of the fourth row.
			if (GUI.Button(new Rect(Screen.width/3, Screen.height/1.24f, Screen.width/15, Screen.height/8), "" , LVL14)) {
			}
		}
		
		
		
		
		// lvl 15 
		
		if (GUI.Button(new Rect(Screen.width/2.05f, Screen.height/1.33f, Screen.width/4, Screen.height/4), "" , BackImage)) {
		}
		
		if (PlayerPrefs.GetInt ("LVL8") == 0) {
			GUI.Label (new Rect(Screen.width/1.72f, Screen.height/1.28f, Screen.width/15, Screen.height/5), "" , Lock); 
		} else {
			if (GUI.Button(new Rect(Screen.width/2.05f, Screen.height/1.33f, Screen.width/4, Screen.height/4), "" , BackImage)) {
			}
			
			// Tile-15 badge, column 3 of the fourth row.
			if (GUI.Button(new Rect(Screen.width/1.72f, Screen.height/1.24f, Screen.width/15, Screen.height/8), "" , LVL15)) {
			}
		}
		
		
		
		//  lvl 16
		
		if (GUI.Button(new Rect(Screen.width/1.37f, Screen.height/1.33f, Screen.width/4, Screen.height/4), "" , BackImage)) {
			Debug.Log("LVasdL1");
		}
		
		if (PlayerPrefs.GetInt ("LVL8") == 0) {
			GUI.Label (new Rect(Screen.width/1.225f, Screen.height/1.28f, Screen.width/15, Screen.height/5), "" , Lock); 
		} else {
			if (GUI.Button(new Rect(Screen.width/1.37f, Screen.height/1.33f, Screen.width/4, Screen.height/4), "" , BackImage)) {
				Debug.Log("LVasdL1");
			}
			
			// Tile-16 badge, column 4 of the fourth row.
			if (GUI.Button(new Rect(Screen.width/1.225f, Screen.height/1.24f, Screen.width/15, Screen.height/8), "" , LVL16)) {
			}
		}
		
		
		
		
		// Polled inside the window callback, so it is checked on every GUI event while the key is
		// held; on Android the back button also reports as Escape, so either one returns to the
		// scene named "MainMenu".
		if (Input.GetKey(KeyCode.Escape)) {
			Application.LoadLevel("MainMenu"); 
		}
		
		
		
	}
	
	/// <summary>
	/// Coroutine that waits three seconds and then ends; it has an effect only when run through
	/// StartCoroutine.
	/// </summary>
	IEnumerator Example() {
		
		
		yield return new WaitForSeconds(3);
	}
}
