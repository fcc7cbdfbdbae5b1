using System;
using UnityEngine;

[Serializable]
public class Text07 : MonoBehaviour
{
    [NonSerialized()]
    public static bool IsActive;

    public Text07()
    {
    }

    public virtual void Start()
    {
        IsActive = false;
    }

    public virtual void Update()
    {
        if (IsActive)
        {
            ((UnityEngine.TextMesh)gameObject.GetComponent(typeof(UnityEngine.TextMesh))).renderer
                .enabled = true;
        }

        if (!IsActive)
        {
            ((UnityEngine.TextMesh)gameObject.GetComponent(typeof(UnityEngine.TextMesh))).renderer
                .enabled = false;
        }
    }

    public virtual void Main()
    {
    }
}
