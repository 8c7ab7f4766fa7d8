using UnityEngine;

/// <summary>
/// Each part keeps a reference to its StairDismount in mainScript.
/// </summary>
public class RagdollPartScript : MonoBehaviour {

	public StairDismount mainScript;
	
	// Use this for initialization
	void Start () {
		
	}
	
	void OnCollisionEnter (Collision collision)
	{
	}
	// Update is called once per frame
	void Update () {
		
	}
}
