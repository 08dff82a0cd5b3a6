/*
 * Drains a health value on a timer and draws one of nine gauge textures chosen from it, reloading
 * the current scene once health reaches zero. Start schedules the drain, Update clamps health and
 * turns it into a band number in ck, and OnGUI reads ck to pick the texture.
 */
using UnityEngine;

public class healthg1 : MonoBehaviour {

	public Texture2D h00; 
	public Texture2D h10;
	public Texture2D h20;
	public Texture2D h30;
	public Texture2D h40;
	public Texture2D h50;
	public Texture2D h60;
	public Texture2D h70;
	public Texture2D h80;
	public float HEALTH = 1000;
	public int ck;
	public Texture2D texture;
	void Start(){
		// The first drain comes 2 seconds after Start and then one every 5 seconds; at 0.05 per
		// call, falling 50 points from 1000 to 950 takes 1000 calls, about 5000 seconds.
		InvokeRepeating ("subtract", 2.0f, 5.0f);
	}
	
	// Update is called once per frame
	void Update () {
		if(HEALTH>1000){
			   HEALTH = 1000;
		}
		// Bands are tested from the top, so the first threshold passed wins: 900 gives ck 2. Above
		// 0 and up to 100 no branch matches, so ck keeps its earlier value.
		if(HEALTH >950){
			ck = 1;
		}else if(HEALTH >850){
			ck = 2;
		}else if(HEALTH >750){
			ck = 3;
		}else if(HEALTH >600){
			ck = 4;
		}else if(HEALTH >450){
			ck = 5;
		}else if(HEALTH >300){
			ck = 6;
		}else if(HEALTH >200){
			ck = 7;
		}else if(HEALTH >100){
			ck = 8;
		}
		else if (HEALTH<= 0 ){
			ck = 9;
			Application.LoadLevel(Application.loadedLevel);
				}
	}
	void subtract(){
		HEALTH = HEALTH -0.05f;
		print ("health is now"+HEALTH);
	}
	void OnGUI(){
		// A ck of 0, its value before the first Update, matches no case and draws nothing. A
		// higher ck means lower health: ck 1 draws h80 and ck 9 draws h00.
		switch(ck){
		case 1:
			GUI.DrawTexture(new Rect(Screen.width/100, Screen.height/4+Screen.height/12, Screen.width/8, Screen.height/4), h80);
			break;
		case 2:
			GUI.DrawTexture(new Rect(Screen.width/100, Screen.height/4+Screen.height/12, Screen.width/8, Screen.height/4), h70);
			break;
		case 3:
			GUI.DrawTexture(new Rect(Screen.width/100, Screen.height/4+Screen.height/12, Screen.width/8, Screen.height/4), h60);
			break;
		case 4:
			GUI.DrawTexture(new Rect(Screen.width/100, Screen.height/4+Screen.height/12, Screen.width/8, Screen.height/4), h50);
			break;
		case 5:
			GUI.DrawTexture(new Rect(Screen.width/100, Screen.height/4+Screen.height/12, Screen.width/8, Screen.height/4), h40);
			break;
		case 6:
			GUI.DrawTexture(new Rect(Screen.width/100, Screen.height/4+Screen.height/12, Screen.width/8, Screen.height/4), h30);
			break;
		case 7:
			GUI.DrawTexture(new Rect(Screen.width/100, Screen.height/4+Screen.height/12, Screen.width/8, Screen.height/4), h20);
			break;
		case 8:
			GUI.DrawTexture(new Rect(Screen.width/100, Screen.height/4+Screen.height/12, Screen.width/8, Screen.height/4), h10);
			break;
		case 9:
			GUI.DrawTexture(new Rect(Screen.width/100, Screen.height/4+Screen.height/12, Screen.width/8, Screen.height/4), h00);
			break;
		}
	}
}
