/*
 * Fires rings of enemy fireballs from the boss's position. Start precomputes 20 unit directions,
 * then LaunchBullets runs after 1 s and every 2 s after that, spawning one fireball per direction
 * through doFire.
 */
using UnityEngine;
using System.Collections.Generic;

public class Boss : MonoBehaviour {


	private float bulletSpeed = 3;
	List<Vector2> bulletTrajectories = new List<Vector2>();
	private float timeOfLastFireball;
	public GameObject prefabFireball; 

	public Animator BossDeath;

	// Use this for initialization
	void Start () {
		BossDeath = GetComponentsInChildren<Animator> () [0];

		float deg = 18.25f;

		// Directions start at 18.25° and step by 18.25°, so the 20th lands at 365°, just past a
		// full turn.
		for (int i = 0; i<20; i++) {
			bulletTrajectories.Add(new Vector2(Mathf.Cos(Mathf.Deg2Rad*deg), Mathf.Sin(Mathf.Deg2Rad*deg)));
			deg += 18.25f;
		}
		InvokeRepeating("LaunchBullets", 1, 2);
	}
	
	// Update is called once per frame
	void Update () {

			
	}


	private void LaunchBullets(){
	

		foreach (Vector2 direction in bulletTrajectories) {
			Debug.Log(direction.ToString());
			doFire(direction);
		}
	}

	public void doFire(Vector2 direction)
	{
		
		GameObject newFireball = (GameObject)Instantiate(prefabFireball, transform.position, Quaternion.identity);
		// The direction vectors have length 1, so bulletSpeed is each fireball's speed in units
		// per second.
		newFireball.GetComponent<Fireball>().direction = direction*bulletSpeed;
		newFireball.GetComponent<Fireball>().fromPlayer = false;
	}
}
