/*
 * Works like ResetCar, but the nearest-checkpoint search for ranking and the wrong-way check
 * covers children of two parents, ResetParent and ResetParent1. Every frame Update finds the
 * nearest child across both parents for this car and for each of three AI cars. It parses a number
 * from each of those names and compares the numbers to set rank, then checks the car's facing
 * against its own nearest checkpoint. Reset, fired by R or the on-screen button behind a 150-frame
 * cooldown, moves the car to a ResetParent child only. OnTriggerEnter chooses which direction hint
 * OnGUI draws.
 */
using System.Collections;
using UnityEngine;

public class ResetCar1 : MonoBehaviour
{

	// declarations
	private static bool wrongDirection = false;
	/// <summary>
	/// Cooldown gate for Reset: a reset clears it and Update sets it again 150 frames later, and
	/// both input paths check it first.
	/// </summary>
	private bool resetNow = true;
	GUIStyle resetico, pos;
    public float time = 10.0f;
	public GUISkin gameSkin;
	GameObject player;
	public Texture wrongDirTexture;
	public bool wrongDir;
	public Transform[] safePoints;
	private int resetTime;
	private int resetCounter;
	public Transform AITrans1;
	public Transform AITrans2;
	public Transform AITrans3;
	/// <summary>
	/// ResetParent children take part in ranking, the facing check and Reset; ResetParent1 children
	/// take part only in ranking and the facing check.
	/// </summary>
	public Transform ResetParent,ResetParent1;
	/// <summary>
	/// Static like wrongDirection and overwritten by every instance's Update; rank is derived from
	/// these values right after they are set.
	/// </summary>
	private static int playerPos;
    private static int AIPos1;
    private static int AIPos2;
    private static int AIPos3;
    private bool showDir1, showDir2,showDir3;
	public Texture dir1;
	public Texture dir2;
	public Texture dir3;
	
	GameObject Lap;
	LevelComplete lvl_cmplt;
	bool levelComplete;
	
	/// <summary>
	/// Ranges from 1 to 4 and equals one plus the number of AI cars whose checkpoint number is
	/// strictly greater than the player's.
	/// </summary>
	public int rank;

	// Use this for initialization
	void Start () 
	{
		// Start looks up an object tagged Lap that carries LevelComplete and an object tagged car,
		// and reads the pos and resetico styles that OnGUI uses.
		Lap = GameObject.FindWithTag ("Lap");
		lvl_cmplt = Lap.GetComponent<LevelComplete> ();
		pos = gameSkin.GetStyle ("pos");
        player = GameObject.FindGameObjectWithTag("car");
        resetico = gameSkin.GetStyle("resetico");
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.R))
        {
	        if (resetNow) 
			{
	        	resetNow = false;
	        	Reset();
	        }
        }

		if(!resetNow)
		{
			resetCounter += 1;
			// The cooldown is counted in frames: 150 frames is 2.5 seconds at a steady 60 frames
			// per second and less on faster devices.
			if(resetCounter == 150)
			{
				resetNow = true;
				resetCounter = 0;
			}
		}
		if (resetTime == Time.time)
        {
        	resetNow = true;
        }

		Transform closestTransform = null;
        // Each car must be within 1000 units of some child of either parent; otherwise its nearest
        // transform stays null for the reads below.
        float closestDistance = 1000f;
        Vector3 position = transform.position;
        Transform closestTransform1 = null;
        float closestDistance1 = 1000f;
        Vector3 position1 = AITrans1.position;
        Transform closestTransform2 = null;
        float closestDistance2 = 1000f;
        Vector3 position2 = AITrans2.position;
        Transform closestTransform3 = null;
        float closestDistance3 = 1000f; 
        Vector3 position3 = AITrans3.position;
        // The ResetParent scans run first and leave each car's best distance and transform in
        // these locals.
        foreach (Transform item in ResetParent)
        {
            float distance = Vector3.Distance(position, item.position);
            if (distance < closestDistance)
            {
                closestDistance = distance;
                closestTransform = item;
				
            }
        }
        foreach (Transform item in ResetParent)
        {
            float distance1 = Vector3.Distance(position1, item.position);
            if (distance1 < closestDistance1)
            {
                closestDistance1 = distance1;
                closestTransform1 = item;
				
            }
        }
        foreach (Transform item in ResetParent)
        {
            float distance2 = Vector3.Distance(position2, item.position);
            if (distance2 < closestDistance2)
            {
                closestDistance2 = distance2;
                closestTransform2 = item;
				
            }
        }
        foreach (Transform item in ResetParent)
        {
            float distance3 = Vector3.Distance(position3, item.position);
            if (distance3 < closestDistance3)
            {
                closestDistance3 = distance3;
                closestTransform3 = item;
				

            }
        }
            // These scans start from the best distances left by the ResetParent scans, so each car
            // ends with its nearest child across both parents. For example, a ResetParent child at
            // 40 units loses to a ResetParent1 child at 25 units, and on an exact tie the
            // ResetParent child is kept because the test is strict.
            foreach (Transform item1 in ResetParent1)
        {
            float distance = Vector3.Distance(position, item1.position);
            if (distance < closestDistance)
            {
                closestDistance = distance;
                closestTransform = item1;
				
            }
        }
        foreach (Transform item1 in ResetParent1)
        {
            float distance1 = Vector3.Distance(position1, item1.position);
            if (distance1 < closestDistance1)
            {
                closestDistance1 = distance1;
                closestTransform1 = item1;
				
            }
        }
        foreach (Transform item1 in ResetParent1)
        {
            float distance2 = Vector3.Distance(position2, item1.position);
            if (distance2 < closestDistance2)
            {
                closestDistance2 = distance2;
                closestTransform2 = item1;
				
            }
        }
        foreach (Transform item1 in ResetParent1)
        {
            float distance3 = Vector3.Distance(position3, item1.position);
            if (distance3 < closestDistance3)
            {
                closestDistance3 = distance3;
                closestTransform3 = item1;
				
            }
        }
            // The facing check uses whichever parent supplied the car's nearest checkpoint; 90
            // degrees or more away from that checkpoint's forward axis counts as wrong way.
            float angle = Vector3.Angle(closestTransform.transform.forward, transform.forward);

            if(angle >= 90f)
            {
                wrongDirection = true;
            }
            else
            {
                wrongDirection = false;
            }

            // Children of both parents are parsed the same way: the first three characters are
            // dropped and the rest is read as an integer. Their numbers must therefore share one
            // scale for the comparison to order the cars, and a remainder that is not a number
            // makes int.Parse throw.
            playerPos = int.Parse(closestTransform.name.Substring(3, closestTransform.name.Length - 3));
            AIPos1 = int.Parse(closestTransform1.name.Substring(3, closestTransform1.name.Length - 3));
            AIPos2 = int.Parse(closestTransform2.name.Substring(3, closestTransform2.name.Length - 3));
            AIPos3 = int.Parse(closestTransform3.name.Substring(3, closestTransform3.name.Length - 3));

            // Ties count as ahead: with the player at 12 and the AI cars at 12, 15 and 9, only one
            // AI car is strictly ahead, so the second branch sets rank 2.
            if (playerPos >= AIPos1 & playerPos >= AIPos2 & playerPos >= AIPos3)
            {
                rank = 1;
            }
            
            else if (playerPos >= AIPos1 & playerPos >= AIPos2 & playerPos < AIPos3
            || playerPos >= AIPos2 & playerPos >= AIPos3 & playerPos < AIPos1
            || playerPos >= AIPos1 & playerPos >= AIPos3 & playerPos < AIPos2
            || playerPos >= AIPos1 & playerPos >= AIPos2 & playerPos < AIPos3)
            {
                rank = 2;
            }

            else if (playerPos >= AIPos1 & playerPos >= AIPos2 & playerPos < AIPos3
            || playerPos >= AIPos1 & playerPos >= AIPos3 & playerPos < AIPos2
            || playerPos >= AIPos1 & playerPos < AIPos2 & playerPos < AIPos3
            || playerPos >= AIPos2 & playerPos >= AIPos3 & playerPos < AIPos1
            || playerPos >= AIPos2 & playerPos < AIPos1 & playerPos < AIPos3
            || playerPos >= AIPos3 & playerPos < AIPos1 & playerPos < AIPos2)
            {
                rank = 3;
            }

            else 
            {
                rank = 4;
            }
	}
	
	void Reset()
    {
         Transform closestTransform = null;
        // The reset searches only ResetParent and only within 150 units, so ResetParent1
        // checkpoints are never reset targets; with none in reach the car stays where it is.
        float closestDistance = 150f;
        Vector3 position = transform.position;
        foreach (Transform item in ResetParent)
        {
            float distance = Vector3.Distance(position, item.position);
            if (distance < closestDistance)
            {
                closestDistance = distance;
                closestTransform = item;
            }
        }
        if (closestTransform == null) return;

        // The car is put on the checkpoint's position and rotation with its velocity zeroed, so it
        // restarts from rest facing along that checkpoint.
        transform.position = closestTransform.position;
		transform.rotation = closestTransform.rotation;
        transform.Translate(0, 0, 0);
        rigidbody.velocity = Vector3.zero;
    }

	void OnGUI () 
	{
		if(wrongDirection)
		{
			GUI.DrawTexture(new Rect(Screen.width / 2.2f, Screen.height / 30, 100, 100), wrongDirTexture);
			// Any direction hint drawn below clears wrongDir again in the same pass.
			wrongDir = true;
		}

        // The button goes through the same resetNow gate as the R key, so presses during the
        // cooldown are ignored.
        if (GUI.Button(new Rect(Screen.width / 1.13f, Screen.height / 5, Screen.width / 10, Screen.height / 8), "", resetico))
        {
        	if (resetNow) 
        {
        	resetNow = false;
        	Reset();
        }
        }
		// Shows the rank out of four, for example 3/4.
		GUI.Box (new Rect (Screen.width / 100, Screen.height / 20, Screen.width / 10, Screen.height /7 ), rank+"/4", pos);

        // The hints are drawn at 60 by 60 pixels in the same spot as the larger wrong-way texture.
        if (showDir1)
		{
			wrongDir = false;
			GUI.DrawTexture(new Rect(Screen.width / 2.2f, Screen.height / 30, 60, 60), dir1);
		Example();
			}

        if (showDir2)
		{
        	wrongDir = false;
			Example();
			GUI.DrawTexture(new Rect(Screen.width / 2.2f, Screen.height / 30, 60, 60), dir2);
			}
		
        if (showDir3)
		{
        	wrongDir = false;
			Example();
        	GUI.DrawTexture(new Rect(Screen.width / 2.2f, Screen.height / 30, 60, 60), dir3);
			}
	}
	
	/// <summary>
	/// Every trigger entry rewrites all three flags, so one matching tag shows that hint alone and
	/// any other tag hides all three.
	/// </summary>
	void OnTriggerEnter(Collider other) 
    {
        
		if (other.gameObject.tag == "dir1") 
		{
            showDir1 = true;
        }
        else {
            showDir1 = false;
        }

        if (other.gameObject.tag == "dir2") 
		{

            showDir2 = true;
        }
        else {
            showDir2 = false;
        }
		
		if (other.gameObject.tag == "dir3") 
		{

            showDir3 = true;
        }
        else {
            showDir3 = false;
        }
	}
	
	IEnumerator Example() 
	{
        yield return new WaitForSeconds(5);
	}
}
