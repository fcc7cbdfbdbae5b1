/*
 * Turns the decision values written by the Dec triggers into level pieces. Start resets every
 * shared static and restores normal time after the SlowTime triggers. Update then polls choice1,
 * choice2, choice6 and choice7 each frame. The first time one of them holds 1 to 3, Update spawns
 * the matching prefab, placed relative to this object's x. Each choiceNmade flag latches that
 * spawn, so it happens once per decision until Start runs again.
 */
using System;
using UnityEngine;

[Serializable]
public class GameTrack : MonoBehaviour
{
    /// <summary>
    /// These are the prefabs Update picks from: forty serves option 2 of both choice2 and choice6,
    /// and midBoss serves every choice7 option.
    /// </summary>
    public UnityEngine.GameObject dozen;
    public UnityEngine.GameObject forty;
    public UnityEngine.GameObject hundreds;
    public UnityEngine.GameObject hundreds2;
    public UnityEngine.GameObject mighty;
    public UnityEngine.GameObject hide;
    public UnityEngine.GameObject midBoss;
    public UnityEngine.GameObject darkForestLevel;
    public UnityEngine.GameObject desertLevel;
    public UnityEngine.GameObject fieldLevel;
    public UnityEngine.GameObject grayLevel;
    [NonSerialized()]
    public static bool choice1Hist1;
    [NonSerialized()]
    public static bool choice1Hist2;
    [NonSerialized()]
    public static bool choice1Hist3;
    /// <summary>
    /// 0 means undecided. A trigger writes 1, 2 or 3 only while the value is 0, so the first option
    /// reached wins.
    /// </summary>
    [NonSerialized()]
    public static int choice1;
    [NonSerialized()]
    public static int choice2;
    [NonSerialized()]
    public static int choice3;
    [NonSerialized()]
    public static int choice4;
    [NonSerialized()]
    public static int choice5;
    [NonSerialized()]
    public static int choice6;
    [NonSerialized()]
    public static int choice7;
    /// <summary>
    /// Update sets these after spawning, so a decided value spawns its prefab on one frame only.
    /// </summary>
    [NonSerialized()]
    public static bool choice1made;
    [NonSerialized()]
    public static bool choice2made;
    [NonSerialized()]
    public static bool choice3made;
    [NonSerialized()]
    public static bool choice4made;
    [NonSerialized()]
    public static bool choice5made;
    [NonSerialized()]
    public static bool choice6made;
    [NonSerialized()]
    public static bool choice7made;

    public GameTrack()
    {
    }

    public virtual void Start()
    {
        choice1Hist1 = false;
        choice1Hist2 = false;
        choice1Hist3 = false;
        // Undoes the SlowTime triggers, which lower timeScale and fixedDeltaTime together; 0.02 s
        // is the physics step that pairs with timeScale 1.
        UnityEngine.Time.timeScale = 1;
        UnityEngine.Time.fixedDeltaTime = 0.02f;
        // Statics survive a scene reload, so this reset is what clears the previous run's
        // decisions.
        choice1 = 0;
        choice2 = 0;
        choice3 = 0;
        choice4 = 0;
        choice5 = 0;
        choice6 = 0;
        choice7 = 0;
        choice1made = false;
        choice2made = false;
        choice3made = false;
        choice4made = false;
        choice5made = false;
        choice6made = false;
        choice7made = false;
    }

    public virtual void Update()
    {
        // Only one of these three checks can fire, since choice1 holds a single value and the
        // first match sets choice1made. The piece goes 30 units right of this object, at y and z
        // 0.
        if (!choice1made && choice1 == 1)
        {
            UnityEngine.Object.Instantiate(fieldLevel, new UnityEngine.Vector3(transform.position.x + 30, 0, 0), transform.rotation);
            choice1made = true;
        }

        if (!choice1made && choice1 == 2)
        {
            UnityEngine.Object.Instantiate(darkForestLevel, new UnityEngine.Vector3(transform.position.x + 30, 0, 0), transform.rotation);
            choice1made = true;
        }

        if (!choice1made && choice1 == 3)
        {
            UnityEngine.Object.Instantiate(desertLevel, new UnityEngine.Vector3(transform.position.x + 30, 0, 0), transform.rotation);
            choice1made = true;
        }

        // Pieces for choice2 and choice6 go 15 units right instead.
        if (!choice2made && choice2 == 1)
        {
            UnityEngine.Object.Instantiate(dozen, new UnityEngine.Vector3(transform.position.x + 15, 0, 0), transform.rotation);
            choice2made = true;
        }

        if (!choice2made && choice2 == 2)
        {
            UnityEngine.Object.Instantiate(forty, new UnityEngine.Vector3(transform.position.x + 15, 0, 0), transform.rotation);
            choice2made = true;
        }

        if (!choice2made && choice2 == 3)
        {
            UnityEngine.Object.Instantiate(hundreds, new UnityEngine.Vector3(transform.position.x + 15, 0, 0), transform.rotation);
            choice2made = true;
        }

        if (!choice6made && choice6 == 1)
        {
            UnityEngine.Object.Instantiate(hundreds2, new UnityEngine.Vector3(transform.position.x + 15, 0, 0), transform.rotation);
            choice6made = true;
        }

        if (!choice6made && choice6 == 2)
        {
            UnityEngine.Object.Instantiate(forty, new UnityEngine.Vector3(transform.position.x + 15, 0, 0), transform.rotation);
            choice6made = true;
        }

        if (!choice6made && choice6 == 3)
        {
            UnityEngine.Object.Instantiate(hide, new UnityEngine.Vector3(transform.position.x + 15, 0, 0), transform.rotation);
            choice6made = true;
        }

        // These midBoss blocks leave choice7made false. The blocks below set it in the same
        // Update, so the boss still spawns only once.
        if (!choice7made && choice7 == 1)
        {
            UnityEngine.Object.Instantiate(midBoss, new UnityEngine.Vector3(transform.position.x + 15, 0, 0), transform.rotation);
        }

        if (!choice7made && choice7 == 2)
        {
            UnityEngine.Object.Instantiate(midBoss, new UnityEngine.Vector3(transform.position.x + 15, 0, 0), transform.rotation);
        }

        if (!choice7made && choice7 == 3)
        {
            UnityEngine.Object.Instantiate(midBoss, new UnityEngine.Vector3(transform.position.x + 15, 0, 0), transform.rotation);
        }

        // choice7 also spawns a level 30 units to the left: the desert piece, unless choice1
        // already chose it (value 3), in which case the field piece. Example: with choice1 3 and
        // choice7 2, one frame spawns midBoss at x + 15 and fieldLevel at x − 30.
        if (choice1 != 3)
        {
            if (!choice7made && choice7 == 1)
            {
                UnityEngine.Object.Instantiate(desertLevel, new UnityEngine.Vector3(transform.position.x - 30, 0, 0), transform.rotation);
                choice7made = true;
            }

            if (!choice7made && choice7 == 2)
            {
                UnityEngine.Object.Instantiate(desertLevel, new UnityEngine.Vector3(transform.position.x - 30, 0, 0), transform.rotation);
                choice7made = true;
            }

            if (!choice7made && choice7 == 3)
            {
                UnityEngine.Object.Instantiate(desertLevel, new UnityEngine.Vector3(transform.position.x - 30, 0, 0), transform.rotation);
                choice7made = true;
            }
        }

        if (choice1 == 3)
        {
            if (!choice7made && choice7 == 1)
            {
                UnityEngine.Object.Instantiate(fieldLevel, new UnityEngine.Vector3(transform.position.x - 30, 0, 0), transform.rotation);
                choice7made = true;
            }

            if (!choice7made && choice7 == 2)
            {
                UnityEngine.Object.Instantiate(fieldLevel, new UnityEngine.Vector3(transform.position.x - 30, 0, 0), transform.rotation);
                choice7made = true;
            }

            if (!choice7made && choice7 == 3)
            {
                UnityEngine.Object.Instantiate(fieldLevel, new UnityEngine.Vector3(transform.position.x - 30, 0, 0), transform.rotation);
                choice7made = true;
            }
        }
    }

    public virtual void Main()
    {
    }
}
