using UnityEngine;

/// <summary>
/// Unparents its object on the next frame after ParentNull is set (RandomGrab sets it), keeping the
/// world position, then clears the flag.
/// </summary>
public class DeAttachParent : MonoBehaviour {

	public bool ParentNull;

	void Update ()
	{
		if (ParentNull) {
			transform.SetParent (null);
			ParentNull = false;
		}
	}
}
