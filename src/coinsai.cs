using UnityEngine;

public class coinsai : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	void OnTriggerEnter(Collider other) {

		// Any of the three enemy tags removes this coin.
		if(other.gameObject.tag == "ai1" || other.gameObject.tag == "ai2" || other.gameObject.tag =="ai3")

			Destroy(this.gameObject);


		}
}
