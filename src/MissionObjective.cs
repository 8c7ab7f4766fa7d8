using UnityEngine;

public class MissionObjective : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Appears three seconds after the level starts; Invoke uses scaled time, so a paused game
        // delays it.
        Invoke("instantiateMissionObjective", 3);
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void instantiateMissionObjective()
    {
        Instantiate(Resources.Load("uGUIMenus/MissionObjectivePopUp"));
    }
}
