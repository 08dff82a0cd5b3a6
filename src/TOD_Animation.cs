/*
 * Each frame advances CloudUV along two wind directions scaled by WindSpeed, and computes OffsetUV
 * from the transform's position divided by its scale, turned into a world direction.
 */
using UnityEngine;

public class TOD_Animation : MonoBehaviour
{
    public float WindDegrees;
    public float WindSpeed = 3.0f;

    internal Vector4 CloudUV
    {
        get;
        set;
    }

    internal Vector4 OffsetUV
    {
        get
        {
            Vector3 position = transform.position;
            Vector3 lossyScale = transform.lossyScale;

            Vector3 offset = new Vector3(
                    position.x / lossyScale.x, 0.0f,
                    position.z / lossyScale.z
                );

            offset = -transform.TransformDirection(offset);

            return new Vector4(offset.x, offset.z, offset.x, offset.z);
        }
    }

    protected void Update()
    {
        // The two directions sit 15 degrees either side of WindDegrees, so the xy and zw pairs
        // drift slightly apart.
        Vector2 wind1 = new Vector2(Mathf.Cos(Mathf.Deg2Rad * (WindDegrees + 15.0f)), Mathf.Sin(Mathf.Deg2Rad * (WindDegrees + 15.0f)));
        Vector2 wind2 = new Vector2(Mathf.Cos(Mathf.Deg2Rad * (WindDegrees - 15.0f)), Mathf.Sin(Mathf.Deg2Rad * (WindDegrees - 15.0f)));

        // The default WindSpeed of 3 gives 0.03 UV units per second.
        Vector4 speed = (WindSpeed / 100.0f) * new Vector4(wind1.x, wind1.y, wind2.x, wind2.y);

        CloudUV += Time.deltaTime * speed;
    }
}
