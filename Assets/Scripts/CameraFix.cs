/*
 * While the static on flag is true (SlowTime1 sets it, Start clears it), eases this object's x
 * toward 328 each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraFix : MonoBehaviour
{
    [NonSerialized()]
    public static bool on;

    public CameraFix()
    {
    }

    public virtual void Start()
    {
        on = false;
    }

    public virtual void Update()
    {
        if (on)
        {
            // Each frame closes a deltaTime fraction of the gap: from x 300 with deltaTime 0.02, x
            // becomes 300.56.
            transform.position = new UnityEngine.Vector3(UnityEngine.Mathf
                    .Lerp(transform.position.x, 328, UnityEngine.Time.deltaTime)
                , transform.position.y, transform.position.z);
        }
    }

    public virtual void Main()
    {
    }
}
