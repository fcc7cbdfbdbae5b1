/*
 * On a 2D trigger entry, spawns the decision prefab 15 units to the right and one unit lower in z,
 * with this object's rotation.
 */
using System;
using UnityEngine;

[Serializable]
public class Decision2 : MonoBehaviour
{
    public UnityEngine.GameObject decision;

    public Decision2()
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
        UnityEngine.Object.Instantiate(decision, new UnityEngine.Vector3(transform.position.x + 15,
            transform.position.y, transform.position.z - 1), transform.rotation);
        // Destroying itself makes this a one-shot, so later entries cannot spawn a second copy.
        UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
