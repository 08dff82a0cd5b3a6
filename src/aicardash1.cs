/*
 * Same trigger-driven opponent as the four-attack variant, with only two attacks. Player entries
 * advance n. While tg is set, Update plays right punch or right kick; otherwise it plays idle.
 */
using UnityEngine;
using System.Collections;

public class aicardash1: MonoBehaviour { 


	public Transform target;
	public float moveSpeed = 3;
	public float rotationSpeed = 3;
	public float range = 10;
	public float range2 = 10;
	public float stop;
	public GameObject ai;
	public Transform myTransform;

	public bool tg;
	
	
    public int i;
	public bool rand;
	
	public int n;
	// Use this for initialization
	void Awake() {
		myTransform = transform;
		
		
	}

	void Start () {
		
		target = GameObject.FindWithTag("Player").transform; //assign target
		
	}




	IEnumerator anims(){
		
		i = Random.Range(1, 4);
		
		
		
		yield return new WaitForSeconds(.005f);
		rand = false;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Wraps after two attacks. For example, the third entry gives n 3, which resets to 0, and
		// that value plays no attack clip.
		if(n > 2)
			n = 0;
		
		if (tg) { 
			
			if(n == 1){
				ai.animation.Play("rightpunch");
			}
			if(n == 2){
				ai.animation.Play("rightkick") ;
			}
			
			
			StartCoroutine(anims());
			
			
		}
		else
			ai.animation.Play ("idle");
		
		
	}
	

    
	void  OnTriggerEnter (Collider col){
		
		
		if(col.gameObject.tag == "Player" )		
		{
			
			rand = true;
			tg = true;
			n = n + 1;
		}
		
	}
	void  OnTriggerExit (Collider col){
		
		
		// Only the Player leaving clears tg.
		if(col.gameObject.tag == "Player" )
			tg = false;
		
	}
}
