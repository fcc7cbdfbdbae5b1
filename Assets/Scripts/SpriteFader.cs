/*
 * Starts the material fully transparent, raises its alpha while something stays in the trigger,
 * and makes it transparent again on exit.
 */
using System;
using UnityEngine;

[Serializable]
public class SpriteFader : MonoBehaviour
{
    public SpriteFader()
    {
    }

    public virtual void Start()
    {
        UnityEngine.Color color = renderer.material.color;
        color.a = 0;
        renderer.material.color = color;
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerStay2D(UnityEngine.Collider2D other)
    {
        // Alpha grows by 0.02 per physics step and stops at 0.8; from 0 this takes about 40 steps,
        // or 0.8 s at the default 0.02 s step.
        if (!(renderer.material.color.a >= 0.8f))
        {
            UnityEngine.Color color = renderer.material.color;
            color.a += 0.02f;
            renderer.material.color = color;
        }
    }

    public virtual void OnTriggerExit2D(UnityEngine.Collider2D other)
    {
        UnityEngine.Color color = renderer.material.color;
        color.a = 0;
        renderer.material.color = color;
    }

    public virtual void Main()
    {
    }
}
