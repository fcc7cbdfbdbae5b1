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
        int alpha = 0;
        UnityEngine.Color color = renderer.material.color;
        color.a = alpha;
        renderer.material.color = color;
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerStay2D(UnityEngine.Collider2D other)
    {
        if (!(renderer.material.color.a >= 0.8f))
        {
            float alpha = renderer.material.color.a + 0.02f;
            UnityEngine.Color color = renderer.material.color;
            color.a = alpha;
            renderer.material.color = color;
        }
    }

    public virtual void OnTriggerExit2D(UnityEngine.Collider2D other)
    {
        int alpha = 0;
        UnityEngine.Color color = renderer.material.color;
        color.a = alpha;
        renderer.material.color = color;
    }

    public virtual void Main()
    {
    }
}
