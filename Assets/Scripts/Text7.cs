/*
 * Any 2D trigger contact starts a timer that holds Text07.IsActive true for about three seconds,
 * then clears it and destroys this object.
 */
using UnityEngine;

[System.Serializable]
public class Text7 : MonoBehaviour
{
	public bool TimerRunning;
	public float count;


	// Use this for initialization
	public void Start ()
	{
		TimerRunning = false;
		count = 0;
	}
	
	// Update is called once per frame
	public void Update () {
		if(TimerRunning)
			count += Time.deltaTime;

		// A count of zero keeps this idle before any contact, and exactly 3 matches neither branch
		// until the next frame.
		if (0 < count && count < 3) {
		
			Text07.IsActive = true;
		}
		else if (count > 3) {

			Text07.IsActive = false;
			Destroy(this.gameObject);
				
		}
	}
	public void OnTriggerEnter2D (Collider2D other)
	{
		TimerRunning = true;
		

	}
}
