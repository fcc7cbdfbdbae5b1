/*
 * Any trigger entry slows time to 0.2 with a matching 0.004 s step, then destroys this object so
 * it fires only once.
 */
using System;
using UnityEngine;

[Serializable]
public class SlowTime3 : MonoBehaviour
{
    public SlowTime3()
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
        UnityEngine.Time.timeScale = 0.2f;
        UnityEngine.Time.fixedDeltaTime = 0.004f;
        UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
