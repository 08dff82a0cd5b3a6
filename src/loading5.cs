using UnityEngine;
using System.Collections;

/// <summary>
/// Loading screen that shows a picture and moves straight on to LVL5.
/// </summary>
public class loading5 : MonoBehaviour {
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
		// Runs every frame until the scene changes, with no delay before loading.
		Application.LoadLevel("LVL5");
	}
	IEnumerator Example() {
		print(Time.time);
		yield return new WaitForSeconds(3);
		print(Time.time);
	}
}
