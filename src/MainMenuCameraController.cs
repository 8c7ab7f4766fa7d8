/*
 * Waits three seconds after Start, then enables the TranslateObject component on the same object.
 */
using UnityEngine;

public class MainMenuCameraController : MonoBehaviour {

    // Use this for initialization
    void Start ()
    {
        Invoke("animate", 3f);
    }
    void Update()
    {

    }
	void animate ()
    {
        GetComponent<TranslateObject>().enabled = true;
	}
}
