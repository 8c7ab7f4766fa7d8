/*
 * Closes the popup: the OK handler destroys the GameObject this script is on.
 */
using UnityEngine;

public class AlreadyOwnItemListener : MonoBehaviour {

	void Start () {
	
	}
	public void BtnOk()
	{
		Destroy (gameObject);
	}

}
