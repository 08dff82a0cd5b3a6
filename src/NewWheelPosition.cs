/*
 * Keeps a visible wheel on the ground by casting a ray down from a WheelCollider and putting this
 * object one radius above the hit, or at full suspension drop when nothing is hit.
 */
using UnityEngine;

public class NewWheelPosition : MonoBehaviour {

	public WheelCollider WheelCol;
	
	Vector3 newPos ;
	// Update is called once per frame
	void Update () {
		RaycastHit hit;
		if(Physics.Raycast(WheelCol.transform.position , -WheelCol.transform.up, out hit, WheelCol.suspensionDistance + WheelCol.radius) )
			
		{   
			
			// A trigger is not treated as ground, so the wheel keeps its current position.
			if (hit.collider.isTrigger){
				newPos = transform.position;
			}
			
			else{
				
				newPos = hit.point + WheelCol.transform.up * WheelCol.radius;
				
			}
			
		}
		
		else {
			
			newPos = WheelCol.transform.position - (WheelCol.transform.up *WheelCol.suspensionDistance);
			
		}
		
		transform.position = newPos;

		
	}
}
