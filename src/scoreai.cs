/*
 * Removes any coin-tagged object that enters this object's trigger, without scoring it.
 */
using UnityEngine;

public class scoreai : MonoBehaviour {
	private void Start () {

    }
	
	private void Update () {

    }

	private void OnTriggerEnter(Collider other){
		if(other.tag =="coins"){
			Destroy(other.gameObject);
		}



    }
}
