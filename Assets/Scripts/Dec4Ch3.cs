/*
 * On any 2D trigger entry, starts the shared Distort effect and stores 3 in GameTrack.choice4,
 * unless an earlier option already filled it.
 */
using System;
using UnityEngine;

[Serializable]
public class Dec4Ch3 : MonoBehaviour
{
    public Dec4Ch3()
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
        if (GameTrack.choice4 == 0)
        {
            GameTrack.choice4 = 3;
        }
    }

    public virtual void Main()
    {
    }
}
