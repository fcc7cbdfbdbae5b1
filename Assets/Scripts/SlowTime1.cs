/*
 * Any trigger entry slows time to 0.7 with a 0.014 s physics step, keeping 50 steps per real
 * second, and starts CameraFix.
 */
using System;
using UnityEngine;

[Serializable]
public class SlowTime1 : MonoBehaviour
{
    public SlowTime1()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter2D(UnityEngine.Collider2D other)
    {
        UnityEngine.Time.timeScale = 0.7f;
        UnityEngine.Time.fixedDeltaTime = 0.014f;
        CameraFix.on = true;
    }

    public virtual void Main()
    {
    }
}
