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

				// Called from Start, so sign-in is asked once per instance at scene load.
				signin ();
	
		}

	/// <summary>
	/// Signs in through Unity's Social API and keeps the answer in UserPrefs.isGoogleSignedIn.
	/// </summary>
	public void signin()
	{
		Social.localUser.Authenticate (success => {
			UserPrefs.isGoogleSignedIn = success;
			UserPrefs.Save ();
			Debug.Log (success ? "Signed in" : "Sign in failed");
		});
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
