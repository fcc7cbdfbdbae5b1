/*
 * Each frame, shows or hides this object's TextMesh renderer to match the static on flag, which
 * Start clears.
 */
using System;
using UnityEngine;

[Serializable]
public class Text016 : MonoBehaviour
{
    /// <summary>
    /// The flag is static and is driven by Text016Timer, so it controls every object carrying this
    /// script.
    /// </summary>
    [NonSerialized()]
    public static bool on;

    public Text016()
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
            gameObject.GetComponent<UnityEngine.TextMesh>().renderer
                .enabled = true;
        }

        if (!on)
        {
            gameObject.GetComponent<UnityEngine.TextMesh>().renderer
                .enabled = false;
        }
    }

    public virtual void Main()
    {
    }
}
