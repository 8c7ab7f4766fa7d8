/*
 * Spawns the "Single Joystick" prefab from Resources where the first touch begins. When that touch
 * ends, the object tagged "Single Joystick" is destroyed.
 */
using UnityEngine;

public class JoyStickInsantiate: MonoBehaviour {
  

	void Update () {

       
        if (Input.touchCount > 0)
        {
            // Only touch 0 is checked; its screen x and y become the spawn position, with z set to
            // 0.
            if (Input.GetTouch(0).phase == TouchPhase.Began)
                Instantiate(Resources.Load("Single Joystick"), new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 0), Quaternion.identity);
        }

        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                GameObject joystick = GameObject.FindWithTag("Single Joystick");
                if (joystick != null)
                {

                    Destroy(joystick);

                }

            }
        }
    }
}
