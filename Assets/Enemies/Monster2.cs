/*
 * Bounces an enemy up and down in its parent's space while it shoots fireballs left and right once
 * a second. Projectile collisions drain its health until a kill is counted, and the object is
 * destroyed a second after that.
 */
using UnityEngine;



public class Monster2 : MonoBehaviour 
{


	private Transform target;
	private Transform enemyTransform;
	public float speed;
	private int MonsterHP;
	public int health = 4;

	public Animator MonsterAnim;
	public Rigidbody2D R2d;

	float amplitudeX = 10;
	float amplitudeY = 3;
	float omegaX = 1;
	float omegaY = 1;
	float index;
	private float timeOfLastFireball;
	public GameObject prefabFireball;


	// Use this for initialization
	void Start () 
	{
		enemyTransform = this.GetComponent<Transform>();
		R2d = this.gameObject.GetComponent<Rigidbody2D> ();
		R2d.velocity =  new Vector2(0f, 3f);

		InvokeRepeating("LaunchBullets", .001f, 1);
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		index += Time.deltaTime;
		// The absolute value keeps y between 0 and amplitudeY, so with omegaY 1 the object rises
		// and lands again every π seconds, about 3.14.
		float y = Mathf.Abs(amplitudeY * Mathf.Sin(omegaY*index));
		// Overwriting localPosition every frame sets the height directly, whatever the rigidbody's
		// velocity is.
		transform.localPosition = new Vector3(transform.localPosition.x,y, 0);
	


	
	}

	void LaunchBullets(){
		doFire(new Vector2(1f, 0f));
		doFire(new Vector2(-1f, 0f));

	}

	public void doFire(Vector2 direction)
	{
		
		GameObject newFireball = (GameObject)Instantiate(prefabFireball, transform.position, Quaternion.identity);
		// Each fireball moves 4 units per second along the given axis.
		newFireball.GetComponent<Fireball>().direction = new Vector3(direction.x*4,direction.y*4);
		newFireball.GetComponent<Fireball>().fromPlayer = false;
	}

	private void switchDirection(){
		R2d.velocity *= -1;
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
		Debug.Log ("hey");
		if (health< 0) {
			kill();
		} 
	}
	
	public void kill(){
		Manager.Kills++;
		Invoke ("invokedDestroy", 1);
	}
	
	public void invokedDestroy(){
		Destroy(this.gameObject);
	}
}
