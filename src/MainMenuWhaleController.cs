/*
 * Moves this object backward along its local forward axis at one unit per second.
 */
using UnityEngine;

public class MainMenuWhaleController : MonoBehaviour {

    // Use this for initialization
    void Start ()
    {
    
	}
    void Update()
    {
        transform.Translate(-Vector3.forward * Time.deltaTime);
    }
}
