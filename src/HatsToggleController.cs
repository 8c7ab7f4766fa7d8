/*
 * Applies one hat to every menu character. On click, the hat previously stored for the current
 * player is hidden on each character. The new value is then saved into every cat's currHat and
 * shown, buy labels refresh, isHatOn is set and prefs are saved.
 */
using UnityEngine;

public class HatsToggleController : MonoBehaviour {

	private GameObject[] cats;
	private SelectionMenuHandler handler;
	private int preHat = -1;
	private void Start(){
		GameObject allCats = GameObject.Find("MenuPlayers");
		cats = new GameObject[Variables.totalCats];
		handler = GameObject.Find("btn_Back").GetComponent<SelectionMenuHandler>();
		for(int i=0;i<Variables.totalCats;i++){
			cats[i] = allCats.transform.GetChild(i).gameObject;
			preHat = UserPrefs.catData[i].currHat;
		}
		handler.updateRope();
	}
	void Update(){

	}

	public void onToggleClicked(int currHat){
		// Must be read before the loop writes currHat; otherwise it would already hold the new
		// choice and the old hat would stay visible.
		preHat = UserPrefs.catData[UserPrefs.playerID].currHat;
		for(int i=0;i<Variables.totalCats;i++){
            UserPrefs.catData[i].currHat = currHat;
			cats[i].GetComponent<CuteCatOutfitController>().hideHat(preHat);
			cats[i].GetComponent<CuteCatOutfitController>().showHat(i);
		}
        handler.UpdateBuyLabels();
		if(!Variables.isHatOn){
			Variables.isHatOn = true;
		}
        UserPrefs.Save();
    }
}
