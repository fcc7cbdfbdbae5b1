/*
 * On any 2D trigger entry, starts the shared Distort effect and stores 3 in GameTrack.choice5,
 * unless an earlier option already filled it.
 */
using System;
using UnityEngine;

[Serializable]
public class Dec5Ch3 : MonoBehaviour
{
    public Dec5Ch3()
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
        Distort.go = true;
        if (GameTrack.choice5 == 0)
        {
            GameTrack.choice5 = 3;
        }
    }

    public virtual void Main()
    {
    }
}
