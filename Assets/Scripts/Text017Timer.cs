/*
 * Once anything enters its trigger, counts scaled seconds and turns Text017 on; after 5 s it turns
 * the text off and destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class Text017Timer : MonoBehaviour
{
    public bool on;
    public float count;

    public Text017Timer()
    {
    }

    public virtual void Start()
    {
        on = false;
        count = 0;
    }

    public virtual void Update()
    {
        if (on)
        {
            count += UnityEngine.Time.deltaTime;
        }

        if (count > 0)
        {
            // on is set only before 3 s and is not cleared until the 5 s check, so the text shows
            // from entry to about 5 s.
            if (count < 3)
            {
                Text017.on = true;
            }
        }

        if (count > 5)
        {
            Text017.on = false;
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    public virtual void OnTriggerEnter2D(UnityEngine.Collider2D other)
    {
        on = true;
    }

    public virtual void Main()
    {
    }
}
