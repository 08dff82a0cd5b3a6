using UnityEngine;
using System.Collections;

/// <summary>
/// Loading screen that shows a picture and moves on to LVL3.
/// </summary>
public class loading3 : MonoBehaviour {
	public Texture texture;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		Loading ();
	}
	void OnGUI() {
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texture);
	}
	void Loading(){
		// Calling the coroutine without StartCoroutine never runs it, so no 3 second wait happens.
		Example();
		Application.LoadLevel("LVL3");
	}
	IEnumerator Example() {
		print(Time.time);
		yield return new WaitForSeconds(3);
		print(Time.time);
	}
}
