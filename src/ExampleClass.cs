/*
 * Each frame counts touches not yet ended or canceled and prints that count when it is above zero.
 */
using UnityEngine;

public class ExampleClass : MonoBehaviour
{
    void Update()
    {
        int i = 0;
        foreach (Touch t in Input.touches)
        {
            if (t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled)
                i++;
        }
        if (i > 0)
            print("User has " + i + " finger(s) touching the screen");
    }
}
