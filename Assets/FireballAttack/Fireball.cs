/*
 * Moves a fireball by its direction every frame and removes it after 5 seconds. Contacts are
 * ignored for its first 0.3 s; after that it damages enemies, sends DoDeath to the player only
 * when fromPlayer is false, and destroys itself on hitting a block or an enemy.
 */
using UnityEngine;

public class Fireball : MonoBehaviour {
	                              
	public Vector3 direction;
	bool destroyable;
	public bool fromPlayer = true;
	
	// Use this for initialization
	void Start () {
		destroyable = false;
		Invoke("setCollideable", 0.3f);
		Invoke("extinguish", 5);
	}
	void extinguish(){
		Destroy(this.gameObject);
	}




	// Update is called once per frame
	void Update () {
		transform.position += direction * Time.deltaTime;
	}


	void OnTriggerEnter2D(Collider2D coll) 
	{
		if (destroyable)
		{
			if(coll.gameObject.tag == "basicEnemy")
			{
				coll.gameObject.SendMessage("DoDestroy");
				DoDestroy();




			}
			
			if (!fromPlayer && coll.gameObject.tag == "Player")
			{
				coll.gameObject.SendMessage("DoDeath");
			}

			if (coll.gameObject.tag == "block")
			{
				DoDestroy();
			}
			


		}
	}

	public void DoDestroy()
	{
		Destroy(this.gameObject);
	}
	public void setCollideable()
	{
		destroyable = true;
	}
}
