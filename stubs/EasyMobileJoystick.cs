// Stand-in for the touch joystick control: a plain replacement whose position the host sets; it is
// held at zero while paused.
using UnityEngine;

public class EasyMobileJoystick : MonoBehaviour
{
	public Vector2 position;
	public bool pause;

	void Update ()
	{
		if (pause) position = Vector2.zero;
	}
}
