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
		
		// Sends the best massacre score (UserPrefs.leaderboardKills) to the board.
		public void UpdateScore ()
		{
				Social.ReportScore (UserPrefs.leaderboardKills, Constants.LEADERBOARD_ID, success => Debug.Log ("Score reported: " + success));
		}
		
		public void ShowLeaderBoard ()
		{
				Social.ShowLeaderboardUI ();
		}
}
