/*
 * Any trigger entry slows time to 0.4; fixedDeltaTime 0.008 is 0.02 × 0.4, so physics still steps
 * 50 times per real second.
 */
using System;
using UnityEngine;

[Serializable]
public class SlowTime2 : MonoBehaviour
{
    public SlowTime2()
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
        UnityEngine.Time.timeScale = 0.4f;
        UnityEngine.Time.fixedDeltaTime = 0.008f;
    }

    public virtual void Main()
    {
    }
}
