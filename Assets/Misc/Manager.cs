using UnityEngine;

public class Manager : MonoBehaviour {
/// <summary>
/// Static, so one count is shared by every Manager and every kill.
/// </summary>
public static int Kills;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
