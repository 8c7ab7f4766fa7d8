/*
 * Breaks a boat apart when the player collides with it.
 */
using UnityEngine;

public class PlayerTriggersWithBoat : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
		

	void OnCollisionEnter(Collision collide)
	{
		if(collide.gameObject.CompareTag("Player"))
		{
			
			// Destroy is deferred to the end of the frame, so the debris lines below still run.
			// The debris is removed after 2 seconds.
			Destroy (gameObject);
			GameObject debris = (GameObject)Instantiate (Resources.Load ("Props/wood_animation_for_boat_ 1"), collide.transform.position, Quaternion.identity);
			debris.GetComponent<Rigidbody> ().isKinematic = false;
			Destroy (debris, 2);

		}
	}
}
