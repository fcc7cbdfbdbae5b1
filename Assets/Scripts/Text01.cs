using System;
using UnityEngine;

[Serializable]
public class Text01 : MonoBehaviour
{
    [NonSerialized()]
    public static bool on;

    public Text01()
    {
    }

    public virtual void Start()
    {
        on = false;
    }

    public virtual void Update()
    {
        if (on)
        {
            ((UnityEngine.TextMesh)gameObject.GetComponent(typeof(UnityEngine.TextMesh))).renderer
                .enabled = true;
        }

        if (!on)
        {
            ((UnityEngine.TextMesh)gameObject.GetComponent(typeof(UnityEngine.TextMesh))).renderer
                .enabled = false;
        }
    }

    public virtual void Main()
    {
    }
}
