/*
 * Holds a private helper that deactivates one "Hud"-tagged object.
 */
using UnityEngine;

public class HideHud : MonoBehaviour {

	void Start () 
	{
	
	}

	private void hidehud()
	{
		GameObject.FindWithTag("Hud").SetActive(false);
	}
}
