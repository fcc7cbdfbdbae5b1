/*
 * Each frame, shows or hides this object's TextMesh renderer to match the static IsActive flag,
 * which Start clears.
 */
using System;
using UnityEngine;

[Serializable]
public class Text07 : MonoBehaviour
{
    /// <summary>
    /// The flag is static, so one value drives every object carrying this script.
    /// </summary>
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
            gameObject.GetComponent<UnityEngine.TextMesh>().renderer
                .enabled = true;
        }

        if (!IsActive)
        {
            gameObject.GetComponent<UnityEngine.TextMesh>().renderer
                .enabled = false;
        }
    }

    public virtual void Main()
    {
    }
}
