using UnityEngine;

public class OverallStartMainMenu : MonoBehaviour {

	/// <summary>
	/// OnEnable is empty, so enabling this component has no effect.
	/// </summary>
	public void OnEnable () 
	{
	}
}
