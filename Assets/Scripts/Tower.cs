/*
 * Runs a turret that spins a child marker each frame and, at most once per shotRate seconds, fires
 * a fireball at the player-tagged object while it is more than two units away; DoDestroy counts a
 * kill before removing the tower.
 */
using UnityEngine;

public class Tower : MonoBehaviour 
{  
	public GameObject Player;
	public GameObject prefabFireball;
		
	public float shotRate = 2;
	public float unitsecondFireBallSpeed = 2;
	
	GameObject COV;
	Vector2 Facing;
	float distCone = 1;
	float swingRate = 20;
	float timeOfLastShot;
	
	void Start () 
	{
		COV = transform.FindChild("Turret/COVHolder").gameObject;
		Facing = new Vector2(1,1);
		Player = GameObject.FindGameObjectWithTag("Player");
	}
	
	void Update () 
	{
		// Rotates Facing by pi/swingRate radians (9 degrees at 20) per frame with a 2D rotation
		// matrix; normalizing afterwards stops rounding from changing its length.
		Facing.Set(Facing.x*Mathf.Cos(Mathf.PI/swingRate) - Facing.y*Mathf.Sin(Mathf.PI/swingRate), Facing.y*Mathf.Cos(Mathf.PI/swingRate) + Facing.x*Mathf.Sin(Mathf.PI/swingRate));
		Facing.Normalize();
		COV.transform.RotateAround(transform.position + new Vector3(0,1,0), new Vector3(0,0,1), .4f);
		
		if (Time.time-timeOfLastShot > shotRate && Vector2.Distance(Player.transform.position, transform.position) > 2)
		{
			doFire();
		}
	}
	
	public void DoDestroy()
	{
		Manager.Kills++;
		Destroy(gameObject);
	}
	
	public void doFire()
	{
		Vector2 directionNormalized = ((Player.transform.position - transform.position).normalized);
		GameObject FireBall = Instantiate(prefabFireball, transform.position, Quaternion.identity) as GameObject;
		
		FireBall.GetComponent<Fireball>().direction = directionNormalized.normalized*unitsecondFireBallSpeed;
		FireBall.GetComponent<Fireball>().fromPlayer = false;
		timeOfLastShot = Time.time;
	}
}
