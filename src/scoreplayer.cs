/*
 * Counts coins through trigger contacts, copies the count to collectedcoins and ten times it to
 * scoretotal each frame, and draws the score plus full-screen achievement boxes at exact score
 * values.
 */
using UnityEngine;

public class scoreplayer : MonoBehaviour {
	
	public GUISkin ACHEVIMENT;
	private GUIStyle acheviment1;
	private GUIStyle acheviment2;
	private GUIStyle acheviment3;
	private GUIStyle points;
	public int collectedcoins;
	public int score =0;
	public int scoretotal =0;
	
	private void Start () {
		acheviment1 = ACHEVIMENT.GetStyle("acheviment1");
		acheviment2 = ACHEVIMENT.GetStyle("acheviment2");
		acheviment3 = ACHEVIMENT.GetStyle("acheviment3");
		points = ACHEVIMENT.GetStyle("points");
	}
	
	private void Update () {
		scoretotal = score*10;
		collectedcoins=score;
	}
	
	private void OnTriggerEnter(Collider other){
		if(other.tag =="coins"){
			score=score+1;
			Destroy(other.gameObject);
		}
	}
	
	private void OnGUI(){
		GUI.Box(new Rect (Screen.width/100,Screen.height/5,Screen.width/10,Screen.height/7), ""+score,points);
		// The first achievement shows only when the saved "score" preference is 1 and score is
		// exactly 500; the other two show at exactly 1000 or 5000 only when that preference is not
		// 1.
		if(PlayerPrefs.GetInt("score")==1){
			if(score==500){
				GUI.Box(new Rect (0 ,0 ,Screen.width,Screen.height),"",acheviment1);
			}
		}
		else if(score==1000){
			GUI.Box(new Rect (0 ,0 ,Screen.width,Screen.height),"",acheviment2);
		}
		else if(score==5000){
			GUI.Box(new Rect (0 ,0 ,Screen.width,Screen.height),"",acheviment3);
		}
		
	}
}
