/*
 * Eases the camera along x after the player, starting once the player is 4 units behind or 1.5
 * ahead and stopping when within 1 unit.
 */
using UnityEngine;

public class CameraBehavior : MonoBehaviour 
{
	public bool moveCam;
	public Vector3 camLocation;
	public GameObject player;
	
	void Start () 
	{
		moveCam = false;
	}
	
	void FixedUpdate () 
	{
		camLocation = transform.position;
		
		// The start band is wider than the stop band, so the camera doesn't toggle on and off at
		// one edge.
		if(player.transform.position.x <= transform.position.x-4f || player.transform.position.x >= transform.position.x + 1.5  )		
		{
			moveCam = true;
		}
		
		if(player.transform.position.x >= transform.position.x - 1f)
		{
			if (player.transform.position.x <= transform.position.x + 1f)
			{
				moveCam = false;
			}
		}
		
		if(moveCam == true)
		{
			transform.position = new Vector3(Mathf.Lerp(transform.position.x, player.transform.position.x, Time.deltaTime), transform.position.y, transform.position.z);
		}
	}
}
