/*
 * Forwards button clicks, with the clicked object, to a SubMenusListener created along with this
 * component.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class OnClickHandlerScript : MonoBehaviour {
	SubMenusListener sml = new SubMenusListener ();

	public void OnClick (GameObject obj) {
		sml.myOnClick (obj);
	}

}
