/*
 * Tracks whether the player is on land, entering Water1 or swimming, based on what its
 * CharacterController touches. It eases the controller's collider center to a different height for
 * each case. Land, Water and Water1 contacts switch the movement mode through SendMessage and
 * share state with PlayerGroundSeaController: a Water1 contact disables the Water1 collider, which
 * that controller later re-enables, and each Water contact resets its land flag and timer. It also
 * restarts the footprint particle emitters, rotated to the current heading.
 */
using UnityEngine;

public class PlayerCollisionController : MonoBehaviour {

	[HideInInspector]
	public bool OnWater;
	bool justOnce, justOnce2;
	bool GoDown;

	float timer;
	float timerForLand;

	Player1 PlayerObj;
	CharacterController PlayerController;
	PlayerGroundSeaController BeachObject;
	GameObject watereffect;
	EasyMobileJoystick JoysStick;

	[HideInInspector]
	public bool isRun;

	[HideInInspector]
	public bool boatHit;

	/// <summary>
	/// Collider of the Water1-tagged object. It is disabled on the first contact so the controller
	/// passes through it.
	/// </summary>
	MeshCollider Water1;


    [SerializeField]
    ParticleSystem frontLeft;
    [SerializeField]
    ParticleSystem frontRight;
    [SerializeField]
    ParticleSystem rearRight;
    [SerializeField]
    ParticleSystem rearLeft;

    float leftFrontPrintRotationOffset;
    float rightFrontPrintRotationOffset;
    float leftRearPrintRotationOffset;
    float rightRearPrintRotationOffset;
    bool OneTimeOnly;


    void Start () {

        // startRotation is in radians; multiplying by 57.29578 converts it to degrees before it is
        // subtracted from the yaw.
        leftFrontPrintRotationOffset = transform.eulerAngles.y - (frontLeft.startRotation * 57.29578f);
        rightFrontPrintRotationOffset = transform.eulerAngles.y - (frontRight.startRotation * 57.29578f);
        leftRearPrintRotationOffset = transform.eulerAngles.y - (rearLeft.startRotation * 57.29578f);
        rightRearPrintRotationOffset = transform.eulerAngles.y - (rearRight.startRotation * 57.29578f);

        // timerForLand starts from this value, 3.
        timer = 3;
		timerForLand = timer;
		PlayerObj = GetComponent<Player1> ();
		PlayerController = GetComponent<CharacterController> ();
		BeachObject = FindObjectOfType<PlayerGroundSeaController> ();

		// The scene needs a child with this exact name and objects tagged Joystick and Water1,
		// otherwise these lookups throw.
		watereffect = transform.Find ("Water Fountain Mod").gameObject;
		JoysStick = GameObject.FindGameObjectWithTag ("Joystick").GetComponent<EasyMobileJoystick>();


		watereffect.SetActive (false);

		Water1 = GameObject.FindGameObjectWithTag ("Water1").GetComponent<MeshCollider>();

	}


	// Update is called once per frame
	void Update () {

		if (!OnWater) {
			if (PlayerObj.joystick.position.y > 0.2f || PlayerObj.joystick.position.y < -0.2f) {
				timerForLand -= Time.deltaTime;

				if (timerForLand < 0) {
					timerForLand = 2;

				}
			}
		}
			
		if (GoDown) {
			
			// After a Water1 contact, pushing forward raises the center toward y 1.001. Lerp with
			// Time.deltaTime*4 closes about 4*dt of the gap each frame, roughly 7% at 60 fps.
			if (PlayerObj.joystick.position.y > 0.2f && !boatHit) {
				PlayerController.center = Vector3.Lerp (PlayerController.center, new Vector3 (0f, 1.001f, 0.2f), Time.deltaTime * 4f);
			}
		}
		// Once PlayerGroundSeaController has re-enabled Water1, the sinking phase ends and the
		// center eases back to the land height of 0.5.
		if (Water1.enabled && !boatHit) {
			GoDown = false;
			PlayerController.center = Vector3.Lerp (PlayerController.center, new Vector3 (0f, 0.5f, 0.2f), Time.deltaTime * 4f);

		}
		if (OnWater && !boatHit) {
			PlayerController.center = Vector3.Lerp (PlayerController.center, new Vector3 (0f, 1.001f, 0.2f), Time.deltaTime * 4f);
		}

		if (!GoDown) {
			timer = 2;
		}


		// This runs last, so a boat hit snaps the center to 0.9 and overrides every ease above in
		// the same frame.
		if (boatHit) {
			PlayerController.center = new Vector3 (0f, 0.9f, 0.2f);
		}
	}


	void OnControllerColliderHit(ControllerColliderHit collide )
	{
		// Contacts are ignored outside the GAMEPLAY state.
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState () == GameManager.GameState.GAMEPLAY) 
		{
			if (collide.gameObject.CompareTag ("Land")) {
				// On these levels the first land contact snaps the center to 0.5. Any Water
				// contact also sets OneTimeOnly, so after touching water this snap no longer
				// happens.
				if (UserPrefs.currentLevel == 0 || UserPrefs.currentLevel == 1 || UserPrefs.currentLevel == 2 || UserPrefs.currentLevel == 3
				    || UserPrefs.currentLevel == 4 || UserPrefs.currentLevel == 5 || UserPrefs.currentLevel == 21 || UserPrefs.currentLevel == 22 || UserPrefs.currentLevel == 23) {
					if (!OneTimeOnly) {
						OneTimeOnly = true;
						PlayerController.center = new Vector3 (0f, 0.5f, 0.2f);
					}
				}
				
				OnWater = false;
				justOnce = false;
				if (isRun) {
					// SendMessage targets components on this GameObject. With default options it
					// logs an error if none of them handles the method.
					SendMessage ("RunActive");
				} else {
					SendMessage ("WalkActive");
				}
				watereffect.SetActive (false);

			} else if (collide.gameObject.CompareTag ("Water")) {
				OneTimeOnly = true;
				OnWater = true;
				GoDown = false;
				SendMessage ("SwimActive");
				BeachObject.TriggeredLand = false;
				BeachObject.timer = 3;
				if (!justOnce) {
					justOnce = true;

				}
				// The splash only shows while the joystick has vertical input.
				if (JoysStick.position.y != 0) {
					watereffect.SetActive (true);
				} else {
					watereffect.SetActive (false);

				}

			}
		
			else if (collide.gameObject.CompareTag ("Water1")) {
				// GoDown makes the sound and the disable happen once, until Update clears it after
				// Water1 is re-enabled.
				if (!GoDown) {
					GoDown = true;
					justOnce = false;
					Water1.enabled = false;
					SingeltonBase<SoundManager>.Instance.playSwimSound();
				}
		
		
			}

		}
	
	}
	/// <summary>
	/// Clears boatHit so Update stops pinning the center at 0.9. It is private and has no caller in
	/// this class, so it is reached by name.
	/// </summary>
	void BoatHitFalse()
	{
		boatHit = false;
	}

    /// <summary>
    /// Sets each emitter's start rotation to the current yaw in radians. Stop and Play then restart
    /// it so the new print faces the heading.
    /// </summary>
    public void FootPrintsFront()
    {
        frontRight.startRotation = transform.eulerAngles.y * Mathf.Deg2Rad;
        frontRight.Stop();
        frontRight.Play();
        frontLeft.startRotation = transform.eulerAngles.y * Mathf.Deg2Rad;
        frontLeft.Stop();
        frontLeft.Play();
    }


    public void FootPrintsRear()
    {
        rearLeft.startRotation = transform.eulerAngles.y * Mathf.Deg2Rad;
        rearLeft.Stop();
        rearLeft.Play();
        rearRight.startRotation = transform.eulerAngles.y * Mathf.Deg2Rad;
        rearRight.Stop();
        rearRight.Play();
    }
}
