/*
 * Spawns the decision prefab on any 2D trigger contact, then destroys this object.
 */
using UnityEngine;

[System.Serializable]
public class Decision3 : MonoBehaviour
{

	public GameObject decision;


	public void Start ()
	{

	}

	public void Update ()
	{

	}

	public void OnTriggerEnter2D (Collider2D other)
	{
		// The copy is placed 15 units further along x and 2 lower on z.
		Instantiate(decision,new Vector3(transform.position.x + 15,transform.position.y,transform.position.z-2), transform.rotation);
		Destroy(this.gameObject);
	}
}
