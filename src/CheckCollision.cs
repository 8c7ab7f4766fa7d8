using UnityEngine;

public class CheckCollision : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	void OnCollisionEnter (Collision collisionInfo)
	{
		// Logs each collider name as an error so it stands out in the console.
		Debug.LogError(collisionInfo.gameObject.name);

	}
}
