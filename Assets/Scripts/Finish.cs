/*
 * Any 2D trigger entry logs a message and reloads the current scene, whose Start methods, such as
 * GameTrack's, reset the shared static flags.
 */
using System;
using UnityEngine;

[Serializable]
public class Finish : MonoBehaviour
{
    public Finish()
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
        UnityEngine.Debug.Log("HEY");
        UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel);
    }

    public virtual void Main()
    {
    }
}
