/*
 * Each 2D trigger entry spawns one more finLevel copy 30 units to the right, at this object's
 * height and depth; repeated entries spawn repeated copies.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadFinal : MonoBehaviour
{
    public UnityEngine.GameObject finLevel;
    [NonSerialized()]
    public static bool on;

    public LoadFinal()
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
        UnityEngine.Object.Instantiate(finLevel, new UnityEngine.Vector3(transform.position.x + 30,
            transform.position.y, transform.position.z), transform.rotation);
    }

    public virtual void Main()
    {
    }
}
