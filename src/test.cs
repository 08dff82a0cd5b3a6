using UnityEngine;

/// <summary>
/// An empty behaviour with no effect when attached.
/// </summary>
public class test : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
