using UnityEngine;


public class Config : MonoBehaviour
{
		// Use this for initialization
		void Start ()
		{
		
				init ();
		}

		public void init ()
		{

				// Called from Start, so the message appears once per instance at scene load.
				Debug.Log ("Signed in");
	
		}

	public void signin()
	{
		
	}
		
		public void UpdateScore ()
		{
				   
		}
		
		public void ShowLeaderBoard ()
		{

		}
}
