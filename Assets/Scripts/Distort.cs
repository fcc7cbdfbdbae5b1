/*
 * Once the shared go flag is set, emits particles, then after 0.4 s hides its parent and removes
 * the parent's other children, and after 2 s destroys the parent.
 */
using System;
using UnityEngine;

[Serializable]
public class Distort : MonoBehaviour
{
    /// <summary>
    /// This flag is static, so one write from a decision trigger starts every Distort instance
    /// together.
    /// </summary>
    [NonSerialized()]
    public static bool go;
    public float counter;

    public Distort()
    {
    }

    public virtual void Start()
    {
        go = false;
        particleSystem.enableEmission = false;
        counter = 0;
    }

    public virtual void Update()
    {
        if (go)
        {
            particleSystem.enableEmission = true;
            counter += UnityEngine.Time.deltaTime;
        }

        if (counter > 0.4f)
        {
            transform.parent.renderer.enabled = false;
            for (int i = 0; i < transform.parent.childCount; i++)
            {
                UnityEngine.Transform child = transform.parent.GetChild(i);
                if (child != transform)
                {
                    UnityEngine.Object.Destroy(child.gameObject);
                }
            }
        }

        if (counter > 0.45f)
        {
            // Because go stays true, emission is switched back on at the top of each Update, so
            // after 0.45 s this turns it off again in every frame.
            particleSystem.enableEmission = false;
        }

        if (counter > 2)
        {
            UnityEngine.Object.Destroy(transform.parent.gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
