/*
 * Steers an enemy straight at the object tagged Player every frame, moving faster once it is
 * within a set distance. On trigger contact, a projectile destroys it and adds a kill to
 * Manager.Kills, and touching the player sends the player DoDeath.
 */
using UnityEngine;

public class EnemyScript : MonoBehaviour {

	public float health;
	public Rigidbody2D R2D;
	public float MaxVelocity;
	public GameObject Player;

	public float distAggressiveDistance;

	public float forcePassiveSpeed;
	public float forceAggressiveSpeed;
	
	// Use this for initialization
	void Start () {
		R2D = GetComponent<Rigidbody2D> ();

		Player = GameObject.FindGameObjectWithTag ("Player");

	}
	
	// Update is called once per frame
	void Update () {

		// At distance 5 with distAggressiveDistance 3 the passive force is used; at distance 2 the
		// aggressive one is.
		float force = Vector2.Distance(Player.transform.position,transform.position) >=distAggressiveDistance ? forcePassiveSpeed : forceAggressiveSpeed;

		Vector2 direction = (Player.transform.position - transform.position).normalized;
		R2D.velocity = direction*force;
	}
	
	public void OnTriggerEnter2D(Collider2D other)
	{
		Debug.Log("In Trigger");
		if (other.gameObject.tag=="projectile")
		{
			DoDestroy();
			
		}
		
		
		if (other.gameObject.tag == "Player")
		{
			other.gameObject.SendMessage("DoDeath");
		}
	}

	public void SetVelocityToPlayer(){


	}

	public void DoDestroy()
	{
		Manager.Kills++;
		Destroy(this.gameObject);
	}
}
