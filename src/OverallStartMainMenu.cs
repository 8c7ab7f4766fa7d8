using UnityEngine;

public class OverallStartMainMenu : MonoBehaviour {

	// The MenuManager met on the first load of this scene; it persists, and its Start runs once.
	static MenuManager menuManager;

	/// <summary>
	/// The first load of this scene leaves the menu to MenuManager.Start; each later load finds the
	/// same MenuManager already there and starts the menu here.
	/// </summary>
	public void OnEnable () 
	{
		if (menuManager != null) {
			menuManager.StartMenu ();
		} else {
			menuManager = FindObjectOfType (typeof(MenuManager)) as MenuManager;
		}
	}
}
