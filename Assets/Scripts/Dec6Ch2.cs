/*
 * On any 2D trigger entry, starts the shared Distort effect and stores 2 in GameTrack.choice6,
 * unless an earlier option already filled it.
 */
using System;
using UnityEngine;

[Serializable]
public class Dec6Ch2 : MonoBehaviour
{
    public Dec6Ch2()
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
            GameTrack.choice6 = 2;
        }
    }

    public virtual void Main()
    {
    }
}
