/*
 * Hides the bat and chain objects and a child mesh at start, then shows them when the trigger
 * touches objects tagged "bat" or "chain", and destroys the bat it touched. Every GUI pass
 * crossfades to the idle animation. screenRect turns fractions of the screen into pixel
 * rectangles.
 */
using UnityEngine;

public class raycast : MonoBehaviour {

	public GUISkin InGameSkin;
	private GUIStyle kick;
	private GUIStyle punch;
	private GUIStyle bat;
	private GUIStyle slam;
	private GUIStyle boom;
	private bool leftkick = false;
	private bool rightkick = false;
	public GameObject bat1;
	public GameObject bat2;
	public GameObject chain1;
	public GameObject chain2;
	public Vector3 left;
	public Vector3 right;
	public Transform target1;
	public Transform target2;
	public Transform target3;
	public Transform mytransform;
	public bool ispickup;
	private bool ispicked;
	public int hitcount=0;
	public SkinnedMeshRenderer meshbat1;
	public SkinnedMeshRenderer meshbat2;
	private Touch myTouch;

	private void Awake(){
		mytransform = transform;
		ispickup = false;

	}


	private void Start () {
		bat1.SetActive (false);
		bat2.SetActive (false);
		chain1.SetActive (false);
		chain2.SetActive (false);
		// Only the first SkinnedMeshRenderer found on this object or its children is disabled.
		GetComponentInChildren<SkinnedMeshRenderer> ().enabled = false;
		kick = InGameSkin.GetStyle("kick");
		punch = InGameSkin.GetStyle("punch");
		bat = InGameSkin.GetStyle("bat");
	}
	
	private void Update () {
	}

	private void OnGUI(){
		animation.CrossFade ("idlenew", 1f);
	}


	private void OnTriggerEnter(Collider other){
		if(other.gameObject.tag =="bat"){
			meshbat1.renderer.enabled=true;
			meshbat2.renderer.enabled=true;
			Destroy(other.gameObject);
			bat1.SetActive(true);
			bat2.SetActive(true);
		
		}
		if(other.gameObject.tag =="chain"){
			chain1.SetActive(true);
			chain2.SetActive(true);
		}
	}

	public static Rect screenRect (float tx, float ty, float tw, float th)
	{
		// Arguments are fractions of the screen size; for example, 0.5, 0.5, 0.25, 0.1 on an
		// 800x600 screen gives a 200x60 rect at (400, 300).
		return new Rect (tx * Screen.width, ty * Screen.height, tw * Screen.width, th * Screen.height);
	}
}
