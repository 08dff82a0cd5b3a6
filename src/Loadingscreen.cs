using UnityEngine;
using System.Collections;

public class Loadingscreen : MonoBehaviour {


	int count;

	public Texture texture;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// LVL1 loads on the first frame, so the texture shows only until that load completes.
		Loading ();
	}

	void OnGUI()
	{

		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),texture );
		count = count+1;
	}

	void Loading()
	{

		Application.LoadLevel ("LVL1");
	}

	IEnumerator Example() {
		print(Time.time);
		yield return new WaitForSeconds(3);
		print(Time.time);
	
	}


}
