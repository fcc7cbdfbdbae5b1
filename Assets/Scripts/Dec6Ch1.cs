/*
 * On any 2D trigger entry, starts the shared Distort effect and stores 1 in GameTrack.choice6,
 * unless an earlier option already filled it.
 */
using System;
using UnityEngine;

[Serializable]
public class Dec6Ch1 : MonoBehaviour
{
    public Dec6Ch1()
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
        if (GameTrack.choice6 == 0)
        {
            GameTrack.choice6 = 1;
        }
    }

    public virtual void Main()
    {
    }
}
