/*
 * Follows the player 4 units behind it on the ground plane. While its trigger overlaps Land, it
 * lowers the player's collider center and times when the Water1 collider is re-enabled.
 * PlayerCollisionController resets its public TriggeredLand and timer on each Water contact.
 */
using UnityEngine;

public class PlayerGroundSeaController : MonoBehaviour {


	Transform Crocodile;
	public bool TriggeredLand;

	[HideInInspector]
	public float timer;
	bool JustOnce;

	CharacterController PlayerController;
	Player1 PlayerObj;

	MeshCollider Water1Collider;

	void Start () {

        Time.timeScale = 1f;
		timer = 1;
		Water1Collider = GameObject.FindGameObjectWithTag ("Water1").GetComponent<MeshCollider> ();
		PlayerObj = FindObjectOfType<Player1> ();
		Crocodile = GameObject.FindGameObjectWithTag ("Player").GetComponent<Transform> ();
		PlayerController = Crocodile.GetComponent<CharacterController> ();
		TriggeredLand = false;
	}
	

	void Update () {
		
		// Keeps its own height; only X and Z follow the player.
		transform.position = new Vector3 (Crocodile.position.x, transform.position.y, Crocodile.position.z) - Crocodile.transform.forward * 4;
		if (TriggeredLand) {
			
			// While moving, the center eases toward 0.01 below its current y, and this stops once
			// y is at 0.51 or below.
			if (PlayerController.center.y > 0.51f) {
				
				if (PlayerObj.joystick.position.y > 0.2f || PlayerObj.joystick.position.y < -0.2f) {
					PlayerController.center = Vector3.Lerp (PlayerController.center, new Vector3 (0f, PlayerController.center.y - 0.01f, 0.2f), Time.deltaTime * 22f);

				}
			}
		}
	}

	void OnTriggerEnter(Collider collide)
	{
		if (collide.gameObject.CompareTag ("Land")) {
			TriggeredLand = true;

		}
	}

	void OnTriggerStay(Collider collide)
	{
		
		if (collide.gameObject.CompareTag ("Land")) {
			
			if (PlayerObj.joystick.position.y > 0.2f || PlayerObj.joystick.position.x > 0.2f  || PlayerObj.joystick.position.y < -0.2f || PlayerObj.joystick.position.x < -0.2f) {
				if (!Water1Collider.enabled) {
					
					timer -= Time.deltaTime;

					// With the timer at 3 from a Water contact, about 3 seconds of stick movement
					// over land re-enables Water1. Later cycles restart at 1 second.
					if (timer < 0) {
						timer = 1;
						Water1Collider.enabled = true;
					}
				}
			}
		}
	
	}

	void OnTriggerExit(Collider collide)
	{

	}



}
