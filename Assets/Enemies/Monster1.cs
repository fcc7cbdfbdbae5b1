/*
 * Moves toward the player every frame and takes damage from projectile collisions. After enough
 * hits it counts a kill, plays its death animation and removes itself a second later.
 */
using UnityEngine;

public class Monster1 : MonoBehaviour 
{


	private Transform target;
	private Transform enemyTransform;
	public float speed;
	private int MonsterHP;
	public int health = 4;

	public Animator MonsterAnim;
	// Use this for initialization
	void Start () 
	{
		enemyTransform = this.GetComponent<Transform>();	
		MonsterAnim.SetBool("Monster1Death", false);

	}
	
	// Update is called once per frame
	void Update () 
	{
		target = GameObject.FindWithTag("Player").transform;

		
		// Each step covers a fixed fraction of the remaining gap, so the monster slows as it
		// closes in: speed 0.5, gap 10 and a 0.02 s frame give a 0.1 step.
		enemyTransform.position += (target.position - transform.position) * speed*Time.deltaTime;
	}

	public void OnCollisionEnter2D(Collision2D other)
	{
		Debug.Log("In Trigger");
		if (other.gameObject.tag=="projectile")
		{
			MonsterHP--;

			DoDestroy();
			
		}
		
		
		if (other.gameObject.tag == "Player")
		{
			other.gameObject.SendMessage("DoDeath");
		}
	}


	public void DoDestroy()
	{
		health--;
		// With health 4 the fifth hit kills, as health goes 3, 2, 1, 0, then -1.
		if (health< 0) {
			kill();
		} 
	}
	
	public void kill(){
		Manager.Kills++;
		MonsterAnim.SetBool("Monster1Death", true);
		Invoke ("invokedDestroy", 1);
	}
	
	public void invokedDestroy(){
		Destroy(this.gameObject);
	}
	
}
