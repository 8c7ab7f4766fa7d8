/*
 * Three seconds after Start, sets the Animator's IsWalk flag and enables TranslateObject so the
 * object starts walking.
 */
using UnityEngine;

public class MainMenuPlayerController : MonoBehaviour {

    // Use this for initialization
    void Start ()
    {
        Invoke("startWalk", 3f);
	}
    void Update()
    {

    }
	void startWalk () {
        GetComponent<Animator>().SetBool("IsWalk", true);
        GetComponent<TranslateObject>().enabled = true;
	}
}
