/*
 * Tracks one car against a circuit of checkpoints, the children of ResetParent, and draws its race
 * HUD. Every frame Update finds the checkpoint nearest this car and the one nearest each of three
 * AI cars. It reads a number from each checkpoint's name and compares those numbers to set rank,
 * and it flags the car as going the wrong way based on the nearest checkpoint's facing. Reset,
 * called from the R key or the on-screen button behind a shared cooldown, moves the car onto a
 * nearby checkpoint. OnTriggerEnter chooses which of three direction hints OnGUI draws.
 */
using System.Collections;
using UnityEngine;

public class ResetCar : MonoBehaviour
{

	// declarations
	private static bool wrongDirection = false;
	/// <summary>
	/// Cooldown gate for Reset: a reset clears it and Update sets it again 150 frames later, so the
	/// R key and the button do nothing in between.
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
	public Transform ResetParent;
	/// <summary>
	/// These checkpoint numbers are also static and are overwritten by every instance's Update;
	/// rank is computed from them right after they are written.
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
		// and reads the pos and resetico styles that OnGUI draws with.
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
			// The cooldown is counted in frames, so at a steady 60 frames per second it lasts 2.5
			// seconds and on faster devices it is shorter.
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
        // Each car must be within 1000 units of at least one checkpoint; otherwise its nearest
        // transform stays null and the reads below cannot use it.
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
        // Four scans of the same children, one per car; because the test is strict, a tie keeps
        // the child found first.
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
            
            // The car counts as going the wrong way when it faces 90 degrees or more away from the
            // nearest checkpoint's forward axis: 0 degrees is along it and 180 degrees is head-on
            // against it.
            float angle = Vector3.Angle(closestTransform.transform.forward, transform.forward);

            if(angle >= 90f)
            {
                wrongDirection = true;
            }
            else
            {
                wrongDirection = false;
            }

            // The first three characters of each checkpoint name are skipped and the rest is
            // parsed as an integer, so three characters followed by 17 give 17; a remainder that
            // is not a number makes int.Parse throw.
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
        // The reset only looks within 150 units, so a car farther than that from every checkpoint
        // has no target and stays where it is.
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
			// wrongDir is cleared again whenever a direction hint is drawn below, so a pass leaves
			// it true only if no hint follows the wrong-way texture.
			wrongDir = true;
		}

        // The on-screen button goes through the same resetNow gate as the R key, so a press during
        // the cooldown does nothing.
        if (GUI.Button(new Rect(Screen.width / 1.13f, Screen.height / 5, Screen.width / 10, Screen.height / 8), "", resetico))
        {
        	if (resetNow) 
        {
        	resetNow = false;
        	Reset();
        }
        }
		// Shows the rank out of four, for example 2/4.
		GUI.Box (new Rect (Screen.width / 100, Screen.height / 20, Screen.width / 10, Screen.height /7 ), rank+"/4", pos);

        // The hints are drawn at 60 by 60 pixels in the same spot as the 100 by 100 wrong-way
        // texture.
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
	/// Every trigger entry rewrites all three flags: entering a dir2 trigger shows hint two and
	/// hides the other two, and entering a trigger with any other tag hides all three.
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
