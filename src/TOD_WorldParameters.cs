/*
 * Serializable world flags and factors; CheckRange clamps FogColorBias, ViewerHeight and
 * HorizonOffset into 0 to 1 and leaves both flags unchanged.
 */
using UnityEngine;

[System.Serializable]
public class TOD_WorldParameters
{
    public bool SetAmbientLight = false;
    public bool SetFogColor = false;

    public float FogColorBias;

    public float ViewerHeight; // [0, 1]
    public float HorizonOffset; // [0, 1]

    public void CheckRange()
    {
        FogColorBias = Mathf.Clamp01(FogColorBias);
        ViewerHeight = Mathf.Clamp01(ViewerHeight);
        HorizonOffset = Mathf.Clamp01(HorizonOffset);
    }
}
