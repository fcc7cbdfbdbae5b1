/*
 * On any 2D trigger entry, starts the shared Distort effect and stores 1 in GameTrack.choice2,
 * unless an earlier option already filled it.
 */
using System;
using UnityEngine;

[Serializable]
public class Dec2Ch1 : MonoBehaviour
{
    public Dec2Ch1()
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
        if (GameTrack.choice2 == 0)
        {
            GameTrack.choice2 = 1;
        }
    }

    public virtual void Main()
    {
    }
}
