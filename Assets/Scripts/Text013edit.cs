/*
 * Each frame rewrites this TextMesh's text from GameTrack.choice1. Options 1, 2 and 3 each choose
 * a place name; while choice1 is 0 the text keeps whatever it already holds.
 */
using System;
using UnityEngine;

[Serializable]
public class Text013edit : MonoBehaviour
{
    [NonSerialized()]
    public static bool on;

    public Text013edit()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (GameTrack.choice1 == 1)
        {
            gameObject.GetComponent<UnityEngine.TextMesh>().text =
            "beyond the field.";
        }

        if (GameTrack.choice1 == 2)
        {
            gameObject.GetComponent<UnityEngine.TextMesh>().text =
            "beyond the forrest.";
        }

        if (GameTrack.choice1 == 3)
        {
            gameObject.GetComponent<UnityEngine.TextMesh>().text =
            "beyond the desert.";
        }
    }

    public virtual void Main()
    {
    }
}
