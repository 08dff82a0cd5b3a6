/*
 * Serializable date, time and location settings; CheckRange clamps them to valid ranges, but wraps
 * the hour instead of clamping it.
 */
using UnityEngine;

[System.Serializable]
public class TOD_CycleParameters
{
    public float Hour = 12.0f; // [0, 24]
    public int Day = 1; // [1, 31]
    public int Month = 3; // [1, 12]
    public int Year = 2000; // [1, 9999]

    public float MoonPhase; // [-1, 1]

    public float Latitude; // [-90, 90]
    public float Longitude; // [-180, 180]

    public float UTC;

    public void CheckRange()
    {
        Year = Mathf.Clamp(Year, 1, 9999);
        Month = Mathf.Clamp(Month, 1, 12);
        // Day is clamped after Year and Month so that DaysInMonth gets valid arguments; for
        // example, February 2001 caps Day at 28.
        Day = Mathf.Clamp(Day, 1, System.DateTime.DaysInMonth(Year, Month));
        Hour = Mathf.Repeat(Hour, 24.0f);
        Longitude = Mathf.Clamp(Longitude, -180.0f, 180.0f);
        Latitude = Mathf.Clamp(Latitude, -90.0f, 90.0f);
        MoonPhase = Mathf.Clamp(MoonPhase, -1.0f, 1.0f);
    }
}
