/*
 * Applies one hair choice to every menu character, storing it in each cat's currShoes field. Start
 * and the click flow match the other outfit toggles, except that no previous hair is hidden before
 * the new one is shown.
 */
using UnityEngine;

public class HairToggleController : MonoBehaviour {

	private GameObject[] cats;
	private int preHair;
	private SelectionMenuHandler handler;
	private void Start(){
		GameObject allCats = GameObject.Find("MenuPlayers");
		cats = new GameObject[Variables.totalCats];
		handler = GameObject.Find("btn_Back").GetComponent<SelectionMenuHandler>();
		for(int i=0;i<Variables.totalCats;i++){
			cats[i] = allCats.transform.GetChild(i).gameObject;
			preHair = UserPrefs.catData[i].currShoes;
		}
		handler.updateRope();
	}
	void Update(){

	}

	public void onToggleClicked(int currHair){
		preHair = UserPrefs.catData[UserPrefs.playerID].currShoes;
		for(int i=0;i<Variables.totalCats;i++){
            // Hair lives in currShoes, the same field HairTextureHandler maps to materials.
            UserPrefs.catData[i].currShoes = currHair;
			cats[i].GetComponent<CuteCatOutfitController>()
			.showHair(i);
		}
		handler.UpdateBuyLabels();
		if(!Variables.isShoesOn){
			Variables.isShoesOn = true;
		}
        UserPrefs.Save();
	}
}
