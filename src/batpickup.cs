/*
 * Hides both bat and both chain objects at start. Touching a "bat" pickup destroys it and shows
 * the bats. Touching "chain" shows the chains but leaves the pickup in place.
 */
using UnityEngine;

public class batpickup : MonoBehaviour {
	
	public GameObject bat1;
	public GameObject bat2;
	
	public GameObject chain1;
	public GameObject chain2;
	
	// Use this for initialization
	void Start () {
		
		bat1.SetActive(false);
		bat2.SetActive(false);
		chain1.SetActive(false);
		chain2.SetActive(false);
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
	
	void OnTriggerEnter(Collider other) {
		
		if(other.gameObject.tag == "bat"){
			
			Destroy(other.gameObject);
			bat1.SetActive(true);
			bat2.SetActive(true);
			
			
		}
		
		// Unlike the bat branch, the chain pickup object is not destroyed.
		if(other.gameObject.tag == "chain"){
			
			
			chain1.SetActive(true);
			chain2.SetActive(true);
			
		}
	}

}
