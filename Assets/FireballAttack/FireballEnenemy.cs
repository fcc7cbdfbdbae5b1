/*
 * Drives a ranged enemy that circles the player, shooting aimed fireballs when far enough away and
 * turning its sprites to match its motion. Each Update derives a facing from the last frame's
 * movement, places the orientation star along it, fires if the cooldown and distance allow, then
 * sets the velocity at right angles to the line to the player. A projectile collision destroys it
 * and counts a kill, and touching the player sends DoDeath; otherwise it removes itself after 20
 * seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FireballEnenemy : MonoBehaviour {

	public EnemyType ET;
	public GameObject Player;
	

	public float unitsecondSpeedBase;
	public float unitsecondDashSpeed;
	public float timeDashDuration;
	public float starDistance;
	public float unitsecondFireBallSpeed;
	public float secFireballRate;

	public float secDashTime;
	public float secPunchTime;
	public float lenPunchDistance;
	
	public float lenFireballDistance;
	
	
	public PlayerState state;
	public Rigidbody2D r2D;
	Vector3 previousPosition;
	public Vector2 unitFacing;
	GameObject orientationStar;
	float timeOfLastFireball;
	public GameObject prefabFireball;
	public List<GameObject> fireballs;
	float? fire1DownSince;

	public Animator playerAnim;
	bool ccwMove;
	
	// Use this for initialization
	void Start () {
		playerAnim = GetComponentsInChildren <Animator>()[0];
		previousPosition = transform.position;
		r2D = GetComponent<Rigidbody2D>();
		orientationStar = transform.FindChild("SelectedStar").gameObject;
		fireballs = new List<GameObject>();
		
		Player = GameObject.FindGameObjectWithTag("Player");
		ccwMove = Random.Range(0, 1) == 0;
		Invoke("extinguish", 20);
	}
	
	void extinguish(){
		Destroy(this.gameObject);
	}
	// Update is called once per frame
	void Update () {
		
		// The facing is the movement since the previous frame; if the enemy didn't move, the old
		// facing is kept.
		if (!transform.position.Equals(previousPosition))
			unitFacing = transform.position - previousPosition;
		
		unitFacing.Normalize();
		
		
		if (state != PlayerState.punching)
			orientationStar.transform.localPosition = unitFacing * starDistance;
		
		
		// Both the cooldown and lenFireballDistance must be exceeded, so the enemy stops shooting
		// once the player comes close.
		if (Time.time - timeOfLastFireball > secFireballRate && 
			Vector2.Distance(Player.transform.position, transform.position) > lenFireballDistance)
			doFire();
		
		
		Vector2 direction = (transform.position - Player.transform.position).normalized;
		// Rotates the away-from-player vector by 90° counterclockwise, giving (-y, x): with the
		// enemy to the right of the player, (1, 0) becomes (0, 1) and the velocity points up, so
		// it orbits counterclockwise.
		direction.Set(direction.x * Mathf.Cos(90 * Mathf.Deg2Rad) - direction.y * Mathf.Sin(90 * Mathf.Deg2Rad), direction.y * Mathf.Cos(90 * Mathf.Deg2Rad) + direction.x * Mathf.Sin(90 * Mathf.Deg2Rad));
		r2D.velocity = direction* unitsecondSpeedBase;
		
		if (r2D.velocity.x > 0) {
			transform.FindChild("SelectedStar").localScale = new Vector3(1, 1, 1);

		} else {
			transform.FindChild("SelectedStar").localScale = new Vector3(-1, 1, 1);
		
		}
		// When the horizontal and vertical speeds are equal, the vertical walk state 3 is chosen.
		if (Mathf.Abs(r2D.velocity.x) > Mathf.Abs(r2D.velocity.y)) {
			if (r2D.velocity.x > 0) {
				playerAnim.SetInteger("walkState", 2);
				transform.FindChild ("PlayerSprite").localScale = new Vector3 (1, 1, 1);
			} else {
				playerAnim.SetInteger("walkState", 2);
				transform.FindChild ("PlayerSprite").localScale = new Vector3 (-1, 1, 1);
			}
			
		} else {
			playerAnim.SetInteger("walkState", 3);
		}
		
		
		previousPosition = transform.position;
		
		
		
		
	}
	
	
	public void doFire()
	{
		Vector2 direction = (Player.transform.position - transform.position).normalized;
		GameObject newFireball = (GameObject)Instantiate(prefabFireball, transform.position, Quaternion.identity);
		// The fireball flies at unitsecondFireBallSpeed along the line to the player at the moment
		// it is fired.
		newFireball.GetComponent<Fireball>().direction = direction.normalized*unitsecondFireBallSpeed;
		newFireball.GetComponent<Fireball>().fromPlayer = false;
		fireballs.Add(newFireball);
		timeOfLastFireball = Time.time;
	}
	
	
	public IEnumerator dash()
	{
		float timeCurrent = timeDashDuration;
		
		while (timeCurrent > 0)
		{
			timeCurrent -= Time.deltaTime;
			
			r2D.velocity = unitFacing * unitsecondDashSpeed;
			
			yield return new WaitForEndOfFrame();
		}
		
		state = PlayerState.standardMove;
		
		
		
	}
	
	public IEnumerator punch()
	{
		float timeStart = Time.time;
		Vector2 starFinalPosition = lenPunchDistance * unitFacing.normalized;
		Vector2 origPosition = orientationStar.transform.localPosition;
		while (Time.time - timeStart < secPunchTime)
		{

			// Each frame closes 10% of the remaining gap, so after 10 frames about 65% of it is
			// covered, and the star may not fully reach its target.
			orientationStar.transform.localPosition = Vector2.Lerp(orientationStar.transform.localPosition, starFinalPosition, .1f);
			yield return new WaitForEndOfFrame();
		}
		timeStart = Time.time;
		while (Time.time - timeStart < secPunchTime)
		{
			orientationStar.transform.localPosition = Vector2.Lerp(orientationStar.transform.localPosition, origPosition, .1f);
			yield return new WaitForEndOfFrame();
		}
		state = PlayerState.standardMove;
		
	}



	public void OnCollisionEnter2D(Collision2D other)
	{ 
		Debug.Log("In Trigger");
		if (other.gameObject.tag=="projectile")
		{
			DoDestroy();
			
		}
		else if (other.gameObject.tag == "Player")
		{
			other.gameObject.SendMessage("DoDeath");
		}
	}

	public void DoDestroy()
	{
		Manager.Kills++;
		Destroy(this.gameObject);
	}
}
