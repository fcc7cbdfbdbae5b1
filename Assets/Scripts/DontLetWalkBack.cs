/*
 * Each frame pulls this object forward so it stays at most 20 units left of the Player-tagged
 * object; it never moves back.
 */
using System;
using UnityEngine;

[Serializable]
public class DontLetWalkBack : MonoBehaviour
{
    public DontLetWalkBack()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (!(UnityEngine.GameObject.FindGameObjectWithTag("Player").transform.position.x - transform.position.x <= 20))
        {
            UnityEngine.Vector3 position = transform.position;
            // Example: with the player at x 50 and this object at 25, the gap is 25, which is over
            // 20, so x becomes 30.
            position.x = UnityEngine.GameObject.FindGameObjectWithTag("Player").transform.position.x - 20;
            transform.position = position;
        }
    }

    public virtual void Main()
    {
    }
}
