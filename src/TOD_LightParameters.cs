/*
 * Holds four serializable lighting weights; CheckRange clamps each one into 0 to 1.
 */
using UnityEngine;

[System.Serializable]
public class TOD_LightParameters
{
    public float Falloff = 0.7f; // [0, 1]
    public float Coloring = 0.5f; // [0, 1]

    public float SkyColoring = 0.5f; // [0, 1]
    public float CloudColoring = 0.9f; // [0, 1]

	public void CheckRange()
	{
		Falloff = Mathf.Clamp01(Falloff);
		Coloring = Mathf.Clamp01(Coloring);
		SkyColoring = Mathf.Clamp01(SkyColoring);
		CloudColoring = Mathf.Clamp01(CloudColoring);
	}
}
