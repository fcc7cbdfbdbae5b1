/*
 * Holds a player object and a counter, but defines no per-frame behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class RunGame : MonoBehaviour
{
    public UnityEngine.GameObject player;
    public float counter;

    public RunGame()
    {
    }

    public virtual void Main()
    {
    }
}
