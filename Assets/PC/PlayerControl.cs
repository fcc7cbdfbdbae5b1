/*
 * Turns keyboard or controller input into player movement and attacks. FixedUpdate reads the axes
 * into a facing and a velocity, sets the walk animation and sprite flips, and times the Fire1
 * button: a short press punches and a longer hold dashes. Fire2 shoots a fireball along the
 * facing, limited by a cooldown, and briefly shows the gun. state ties these together: dashing
 * hands velocity to the dash coroutine and skips input, punching freezes the star marker, and each
 * coroutine restores standardMove when it finishes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PlayerControl : MonoBehaviour {
	
	public float unitsecondSpeedBase;
	public float unitsecondDashSpeed;
	public float timeDashDuration;
	public float starDistance;
	public float unitsecondFireBallSpeed;
	public float secFireballRate;
	public GameObject gunObj;


	public float secDashTime;
	public float secPunchTime;
	public float lenPunchDistance;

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
	public Animator playerDeath;
	bool fireReleased;

	int PlayerHP = 2;
	// Use this for initialization
	void Start () {
		// Takes the second Animator found on this object and its children.
		playerAnim = GetComponentsInChildren <Animator>()[1];
		previousPosition = transform.position;
		r2D = GetComponent<Rigidbody2D>();
		orientationStar = transform.FindChild("SelectedStar").gameObject;
		gunObj = transform.FindChild("GunHor").gameObject;
		fireballs = new List<GameObject>();

		// The star and the gun stay hidden until a punch or a shot shows them.
		orientationStar.renderer.enabled = false;
		gunObj.renderer.enabled = false;
	}
	
	void FixedUpdate () {
		

		// Only the direction survives normalizing: input (1, 1) gives about (0.707, 0.707), and no
		// input gives zero.
		unitFacing = new Vector2(unitsecondSpeedBase * Input.GetAxisRaw("Horizontal"), unitsecondSpeedBase * Input.GetAxisRaw("Vertical"));
		unitFacing.Normalize();
		
		
		if (state != PlayerState.punching)
		{	orientationStar.transform.localPosition = unitFacing * starDistance;
			gunObj.transform.localPosition = unitFacing * starDistance;
		}
		if (state != PlayerState.dashing)
		{
			// The velocity isn't normalized, so diagonal movement is √2 times faster: a base of 5
			// gives (5, 5), about 7.07 units per second.
			r2D.velocity = new Vector2(unitsecondSpeedBase * Input.GetAxisRaw("Horizontal"), unitsecondSpeedBase * Input.GetAxisRaw("Vertical"));

			if (Input.GetAxis ("Horizontal") > 0) {
				playerAnim.SetInteger("walkState", 2);
				transform.FindChild ("PlayerSprite").localScale = new Vector3 (1, 1, 1);
				transform.FindChild("SelectedStar").localScale = new Vector3(1, 1, 1);
				gunObj.transform.localScale = new Vector3(1, 1, 1);
			}
			if (Input.GetAxis ("Horizontal") < 0) {
				playerAnim.SetInteger("walkState", 2);
				transform.FindChild ("PlayerSprite").localScale = new Vector3 (-1, 1, 1);
				transform.FindChild("SelectedStar").localScale = new Vector3(-1, 1, 1);
				gunObj.transform.localScale = new Vector3(-1, 1, 1);
			}
			// Vertical input is checked after horizontal, so it wins walk state 3 when both are
			// held; no input sets state 1.
			if (Input.GetAxis ("Vertical") < 0 || Input.GetAxis ("Vertical") > 0) {
				playerAnim.SetInteger("walkState", 3);
			} 
			if (Input.GetAxis ("Horizontal") == 0 && Input.GetAxis ("Vertical") == 0) {
				playerAnim.SetInteger("walkState", 1);
			} 

			if (Input.GetButton("Fire1") && !fire1DownSince.HasValue)
				fire1DownSince = Time.time;
			
			if (fire1DownSince.HasValue && !Input.GetButton("Fire1"))
			{       
				// With secDashTime 0.3, releasing after 0.1 s punches and releasing after 0.5 s
				// dashes.
				if (Time.time - fire1DownSince < secDashTime)
				{
					state = PlayerState.punching;
					StartCoroutine(punch());
					// The punch hits every collider on a line twice lenPunchDistance long along
					// the facing and calls DoDestroy on those tagged basicEnemy.
					RaycastHit2D[] hit = Physics2D.LinecastAll(transform.position,
					                                           (Vector2)transform.position +  
					                                           lenPunchDistance * 2 * unitFacing.normalized);
					foreach (RaycastHit2D h in hit)
						if (h.collider.gameObject.tag == "basicEnemy")
					{
						Debug.Log ("hitting");
						h.collider.gameObject.SendMessage("DoDestroy");
					}
				}
				else
				{
					
					state = PlayerState.dashing;
					StartCoroutine("dash");
				}
				// Clearing the press time lets the next press start a new timing.
				fire1DownSince = null;
			}
			if (Input.GetButtonDown("Fire2") && Time.time - timeOfLastFireball > secFireballRate)
			{
				doFire();
				gunObj.renderer.enabled = true;
				Invoke("HideGun", .2f);
				
				
				
			}
		}
		
		previousPosition = transform.position;

		
	}
	
	
	public void doFire()
	{
		GameObject newFireball = (GameObject)Instantiate(prefabFireball, transform.position, Quaternion.identity);
		newFireball.GetComponent<Fireball>().direction = unitFacing*unitsecondFireBallSpeed;
		fireballs.Add(newFireball);
		timeOfLastFireball = Time.time;
	}
	
	
	public IEnumerator dash()
	{
		float timeCurrent = timeDashDuration;
		
		while (timeCurrent > 0)
		{
			// unitFacing is still updated from input each FixedUpdate, so the dash can be steered
			// while it runs.
			timeCurrent -= Time.deltaTime;
			
			r2D.velocity = unitFacing * unitsecondDashSpeed;
			
			yield return new WaitForEndOfFrame();
		}
		
		state = PlayerState.standardMove;


		
	}

	public void DoDeath(){

		// The first two hits lower PlayerHP and set Hurt to 3, then 2; later hits set Hurt to 1
		// without changing HP.
		if (PlayerHP == 2) {
			PlayerHP--;
			playerDeath.SetInteger("Hurt",3);
		}
		
		else if (PlayerHP == 1 ) {
			PlayerHP--;
			playerDeath.SetInteger("Hurt",2);
		}

		else if (PlayerHP < 1) {
			playerDeath.SetInteger("Hurt",1);
		}

	}


	public IEnumerator punch()
	{
		orientationStar.renderer.enabled = true;
		float timeStart = Time.time;
		// The punch target is taken from the facing at the moment the punch starts.
		Vector2 starFinalPosition = lenPunchDistance * unitFacing.normalized;
		Vector2 origPosition = orientationStar.transform.localPosition;
		while (Time.time - timeStart < secPunchTime)
		{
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
		orientationStar.renderer.enabled = false;
		
	}
	public void HideGun(){
		gunObj.renderer.enabled = false;
	}
}
