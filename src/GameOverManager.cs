/*
 * Drives the end-of-level sequence. LevelComplete or LevelFail, called during gameplay, switches
 * the game to CAMERAROTATION, slows time, disables player control and records the outcome. Update
 * then orbits the camera 150 degrees around the player and schedules setIsLevelCompletion. That
 * method raises a flag, which the next Update consumes to move to the rate-us, level-complete or
 * level-fail state.
 */
using UnityEngine;

public class GameOverManager : MonoBehaviour
{

	GameObject player;
	float rotatedAngle;
	bool isRotateCamera = false;
	Animator anim;
	private int rotationSpeed = 250;
	/// <summary>
	/// Neither this flag nor rotatedAngle is reset, so the orbit and the delayed handoff happen
	/// once per instance.
	/// </summary>
	private bool isCompleteRotation = false;
 	private bool isLevelCompletion = false;
	private enum LevelState { LEVELCOMPLETE, LEVELFAIL }
	private LevelState state;
	// Use this for initialization
	void Start ()
	{
		anim = GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator> ();
		isRotateCamera = false;
		player = GameObject.FindWithTag ("Player");
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState () == GameManager.GameState.CAMERAROTATION) {
			
			// At 250 degrees per second with timeScale 0.5, 150 degrees takes 0.6 s of scaled
			// time, about 1.2 s real.
			if (rotatedAngle < 150) {

				// SmoothFollow is disabled so it does not fight the orbit.
				this.GetComponent<SmoothFollow> ().enabled = false;
				rotatedAngle += rotationSpeed * Time.deltaTime;

				this.transform.RotateAround (player.transform.position, Vector3.up, Time.deltaTime * rotationSpeed);

			} else if (!isCompleteRotation) {

				Time.timeScale = 1;
				isCompleteRotation = true;

				if (isCompleteRotation) {
					Time.timeScale = 0.6f;
					// Invoke counts scaled time, so at timeScale 0.6 the 2.5 s career delay lasts
					// about 4.2 s real.
					if (Variables._gameMode.Equals (GameManager.GameMode.CAREER))
						Invoke ("setIsLevelCompletion", 2.5f);
					else
						Invoke ("setIsLevelCompletion", 1f);
				}
			}
				
			
			if (isLevelCompletion) {

				// The flag is cleared first so the state change runs only once.
				isLevelCompletion = false;
				if (state == LevelState.LEVELCOMPLETE) {
					
					Variables.rateCount++;
					// Every third completion shows the rate prompt instead, unless the user has
					// already rated.
					if (Variables.rateCount >= 3 && !UserPrefs.isRatesUS) {
						
						SingeltonBase<GameManager>.Instance.ChangeState (GameManager.GameState.RATEUS);
						Variables.rateCount = 0;
					} else {
						
						SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.LEVELCOMPLETIONSOUND, GameManager.GameState.LEVELCOMPLETE);
					}
				} else if (state == LevelState.LEVELFAIL) {
					
					SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.LEVELFAIL, GameManager.GameState.LEVELFAIL);
				}
			}
		}
		
	}

	public void LevelComplete ()
	{
		// Calls outside GAMEPLAY are ignored, so a complete and a fail in the same run cannot both
		// apply.
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState () == GameManager.GameState.GAMEPLAY) {
			
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.NONE, GameManager.GameState.CAMERAROTATION);
			
			// Animation change
			anim.SetBool ("Run", false);
			anim.SetBool ("Swim", false);
			anim.SetBool ("Walk", false);
			Time.timeScale = 0.5f;

			player.GetComponent<PlayerController> ().enabled = false;
			player.GetComponent<PlayerCollisionController> ().enabled = false;
			if (player.transform.Find ("Water Fountain Mod")) {
				player.transform.Find ("Water Fountain Mod").gameObject.SetActive (false);
			}

			SingeltonBase<GameManager>.Instance.AddCoins (Constants.CHALLENGE_REWARD);				
		
			// On levels 0 and 1, the player's position (at height 1) and facing are stored as the
			// next spawn point.
			if (UserPrefs.currentLevel == 0 || UserPrefs.currentLevel == 1) {
				PlayerSpawnManager.playerPosition = new Vector3 (player.transform.position.x, 1.0f, player.transform.position.z);
				PlayerSpawnManager.playerRotation = player.transform.eulerAngles;
			}

			state = LevelState.LEVELCOMPLETE;
		}
	}

	public void LevelFail ()
	{
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState () == GameManager.GameState.GAMEPLAY) {
			
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.NONE, GameManager.GameState.CAMERAROTATION);
		
			anim.SetBool ("Death", true);
			Time.timeScale = 0.5f;
			player.GetComponent<PlayerController> ().enabled = false;
			player.GetComponent<PlayerCollisionController> ().enabled = false;
			if (player.transform.Find ("Water Fountain Mod")) {
				player.transform.Find ("Water Fountain Mod").gameObject.SetActive (false);
			}
			state = LevelState.LEVELFAIL;
		}
	}

	/// <summary>
	/// Restores normal time and lets Update finish the handoff.
	/// </summary>
	void setIsLevelCompletion ()
	{
		isLevelCompletion = true;
		Time.timeScale = 1f;
	}
}
