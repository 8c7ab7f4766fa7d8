/*
 * Start hides successful_purchase_text when Variables.isBtnRestoreSource is set and
 * successul_unlocked_text otherwise, so only one shows, and the OK button destroys the object
 * tagged LevelThankyou.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelThankyouListener : MonoBehaviour {

    public Image successful_purchase_text, successul_unlocked_text;
	// Use this for initialization
	void Start ()
	{
		
        if (Variables.isBtnRestoreSource)
        {
            successful_purchase_text.enabled = false;
        }
        else
        {
            successul_unlocked_text.enabled = false;
        }
	}

    public void OnOkBtnClick()
    {
        Destroy(GameObject.FindWithTag("LevelThankyou"));
        Resources.UnloadUnusedAssets();
    }
}
