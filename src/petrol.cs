using UnityEngine;

/// <summary>
/// Drains the health held by a "Health" object while a car stays in contact.
/// </summary>
public class petrol : MonoBehaviour
{
    public GameObject pt;
    // Use this for initialization
    
    void Start()
    {


        // Needs an object named "Health" that carries a healthg1 component, or the collision
        // handler will throw.
        pt = GameObject.Find("Health");
    }

    // Update is called once per frame
    void Update()
    {


    }




    void OnCollisionStay(Collision other)
    {

        if (other.gameObject.tag == "car")
        {

            // This runs once per physics step while touching; at the default 50 steps a second
            // that is 0.00005 per second.
            pt.GetComponent<healthg1>().HEALTH -= 0.000001f;


        }


    }
}
