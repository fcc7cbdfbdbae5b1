/*
 * Runs a dashing enemy: it idles with zero velocity until its timer reaches timerMax, then starts
 * a coroutine that drives it toward the player at unitsecondDashSpeed for timeDashDuration
 * seconds. Touching the player only triggers the attack animation, and DoDestroy takes one health,
 * destroying the enemy and counting a kill once health drops below zero.
 */
using UnityEngine;
using System.Collections;

public class Monster3 : MonoBehaviour 
{
	public GameObject Player;
	private Transform target;
	private Transform enemyTransform;
	public Animator Monster3Anim;
	public float DashSpeed;
	public bool MonsterDash;
	public float unitsecondSpeedBase;
	public float unitsecondDashSpeed;
	public float timeDashDuration;
	private Vector2 targetHeading;
	public Rigidbody2D r2D;

	public float timerMax;
	private float timer;

	public int health = 4;
	// Use this for initialization
	void Start () 
	{
		enemyTransform = this.GetComponent<Transform>();
		MonsterDash = false;
		r2D = this.GetComponent<Rigidbody2D>();

	}
	
	// Update is called once per frame
	void Update () 
	{
		timer += Time.deltaTime;
		target = GameObject.FindWithTag("Player").transform;

		targetHeading = (target.position - transform.position).normalized;
		targetHeading.Normalize();
	
		if (timer>=timerMax) {
			MonsterDash = true;
			timer = 0;
				} else {
			MonsterDash = false;
			r2D.velocity = new Vector2(0,0);
				
				}

							// Update still zeroes the velocity during a dash, but the coroutine
							// resumes at the end of each frame, after Update, and sets the dash
							// velocity again.
							if (MonsterDash)
			StartCoroutine(dash());

	}
	
	
	public IEnumerator dash()
	{
		float timeCurrent = timeDashDuration;
		
		while (timeCurrent > 0)
		{
			timeCurrent -= Time.deltaTime;
			
			r2D.velocity = targetHeading * unitsecondDashSpeed;
			
			yield return new WaitForEndOfFrame();
		}
	}


	public void OnTriggerEnter2D(Collider2D other)
	{

		Debug.Log("In Trigger");
		if (other.gameObject.tag == "Player")
		{
			Monster3Anim.SetTrigger("Monster3Attack");
		}


	}
	public void DoDestroy()
	{
		health--;
		if (health< 0) {
			kill();
		} 
	}
	
	public void kill(){
		Manager.Kills++;
		Destroy(this.gameObject);
	}
}
