/*
 * Star settings; CheckRange keeps Tiling non-negative and clamps Density into 0 to 1.
 */
using UnityEngine;

[System.Serializable]
public class TOD_StarParameters
{
    public float Tiling = 2.0f; // [0, inf]
    public float Density = 0.5f; // [0, 1]

    public void CheckRange()
    {
        Tiling = Mathf.Max(0.0f, Tiling);
        Density = Mathf.Clamp01(Density);
    }
}
