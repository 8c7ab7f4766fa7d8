/*
 * Places the player at the current level's spawn point when the scene starts.
 */
using UnityEngine;

public class PlayerSpawnManager : MonoBehaviour {

	public Transform[] CrocodilePositionPerLevel;

	public Transform Parent;

	public static Vector3 playerPosition;
	public static Vector3 playerRotation;
	public Transform SimpleHumansParent;
	public Transform SwimHumanParent;
	public Transform JetSkiParent;
	public Transform AnimalsParent;

	Transform Player;
	public GameObject ShoutingMan;

	void Awake () {

		Player = GameObject.FindGameObjectWithTag ("Player").transform;

        // Unparents Parent's children so they become root objects.
        Parent.DetachChildren ();

	}

	void Start () {
		// CrocodilePositionPerLevel is indexed by level number and needs an entry for each level.
		// X and Z come from it while the player keeps its Y, and the next line copies only the
		// yaw.
		Player.position = new Vector3 (CrocodilePositionPerLevel[UserPrefs.currentLevel].position.x, Player.position.y, CrocodilePositionPerLevel [UserPrefs.currentLevel].position.z);
		Player.rotation = Quaternion.Euler (Player.eulerAngles.x, CrocodilePositionPerLevel [UserPrefs.currentLevel].eulerAngles.y, Player.eulerAngles.z);
    }
}
