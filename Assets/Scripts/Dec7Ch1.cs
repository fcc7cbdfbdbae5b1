/*
 * On any 2D trigger entry, starts the shared Distort effect and stores 1 in GameTrack.choice7,
 * unless an earlier option already filled it.
 */
using System;
using UnityEngine;

[Serializable]
public class Dec7Ch1 : MonoBehaviour
{
    public Dec7Ch1()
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
        if (GameTrack.choice7 == 0)
        {
            GameTrack.choice7 = 1;
        }
    }

    public virtual void Main()
    {
    }
}
