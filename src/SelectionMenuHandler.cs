/*
 * Drives a character-selection screen where the player steps through cat models and each cat's
 * hat, glasses and shoe choices, sees the coin and gem price of any locked picks, and buys them
 * before play starts. The same component sits on many UI objects, and each public handler branches
 * on the host object's name, so a click runs only the branch for that button. All selections,
 * unlock flags and balances live in the static UserPrefs; handlers re-read it on entry and save
 * after changing it, and the fields here are caches refreshed from it. Next, previous and toggle
 * handlers move the models and switch the arrows, then ask the instance on btn_Buy to recompute
 * its price labels. Play either starts the game or opens a buy popup, whose Yes, No and Cancel
 * buttons complete the purchase, fall back, or simply close it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SelectionMenuHandler : MonoBehaviour {

	/// <summary>
	/// Cat models taken in order from the children of MenuPlayers, so index i is cat number i; only
	/// the current one is placed at camPos.
	/// </summary>
	private GameObject[] cats;
	/// <summary>
	/// camPos is where the shown cat stands in front of the camera; farPos parks the cat being left
	/// out of view.
	/// </summary>
	private Vector3		camPos, farPos;
	private GameObject 	btn_Cat, btn_Hat, btn_Glasses, btn_Shoes, btn_Buy, btn_Play, currSelected, rope;
	/// <summary>
	/// Assigned in the inspector; next and prev are the arrow buttons, shown or hidden through
	/// their CanvasGroup alpha, interactable and blocksRaycasts.
	/// </summary>
	public GameObject 	attack_fill, speed_fill, jump_fill, img_Catname, next, prev;
	private int 		currCat;
	/// <summary>
	/// For hat, glasses and shoes, -1 means nothing chosen and 0 to total-1 indexes an item, so
	/// every range check below treats -1 as the lower end.
	/// </summary>
	private int 		currHat = -1;
	private int 		currShoes = -1;
	private int 		currGlasses = -1;
	private ReferenceScript referrer;
	/// <summary>
	/// Price rows under btn_Buy, filled by GetReferences: the coin and gem rows are used when both
	/// currencies appear, the "alone" rows when only one sum is non-zero.
	/// </summary>
	private CanvasGroup coinsCG, gemsCG, coinsAloneCG, gemsAloneCG;
	private GameObject coinsLbl, gemsLbl, coinsAloneLbl, gemsAloneLbl;
	private CanvasGroup btn_PlayCG, btn_BuyCG; 
	/// <summary>
	/// Loading in Awake lets every instance's Start, which reads catData and playerID, see the
	/// saved data.
	/// </summary>
	void Awake()
	{
		UserPrefs.Load ();
	}

	/// <summary>
	/// Punches the four category toggles one after another, two seconds apart, so one pass lasts
	/// about six seconds.
	/// </summary>
	private IEnumerator AnimateButtons()
	{

		iTween.PunchScale (btn_Cat, new Vector3 (1.3f, 1.3f, 1.3f), 2.0f);
		yield return new WaitForSeconds (2);
		iTween.PunchScale (btn_Hat, new Vector3 (1.3f, 1.3f, 1.3f), 2.0f);
		yield return new WaitForSeconds (2);
		iTween.PunchScale (btn_Glasses, new Vector3 (1.3f, 1.3f, 1.3f), 2.0f);
		yield return new WaitForSeconds (2);
		iTween.PunchScale (btn_Shoes, new Vector3 (1.3f, 1.3f, 1.3f), 2.0f);
		yield return null;
	}

	/// <summary>
	/// Schedules itself eight seconds ahead before starting a pass, giving an endless loop with
	/// about two seconds of rest after each pass; only the btn_Cat instance starts it, one second
	/// after Start.
	/// </summary>
	private void StartAnimating()
	{
		Invoke ("StartAnimating", 8f);
		StartCoroutine ("AnimateButtons");
	}

	void Start() {
		// Reuses the tagged Referrer object if one exists, otherwise creates it from Resources, so
		// UpdateStats always has a sprite source.
		if (GameObject.FindWithTag("Referrer") == null) {
			GameObject refObj = (GameObject) Instantiate(Resources.Load("Referrer"));
			referrer = refObj.GetComponent<ReferenceScript>();
		}
		else {
			referrer = GameObject.FindWithTag("Referrer").GetComponent<ReferenceScript>();
		}
		
		if (gameObject.name.Equals ("btn_Cat"))
			Invoke ("StartAnimating", 1f);
		// Every instance finds the shared buttons by name, so each can read toggle states and
		// reach btn_Buy regardless of which object it sits on.
		btn_Cat 	= GameObject.Find ("btn_Cat");
		btn_Hat 	= GameObject.Find ("btn_Hat");
		btn_Glasses 	= GameObject.Find ("btn_Glasses");
		btn_Shoes 	= GameObject.Find ("btn_Shoes");

		btn_Play = GameObject.Find ("btn_Play");
		btn_PlayCG = btn_Play.GetComponent<CanvasGroup> ();
		btn_Buy = GameObject.Find ("btn_Buy");
		btn_BuyCG = btn_Buy.GetComponent<CanvasGroup>();
		// Only the back button keeps a handle to the rope and hides it; updateRope shows it again
		// and so works only on that instance.
		if (name.Equals ("btn_Back")) {
			rope = GameObject.Find ("rope");
			rope.SetActive (false);
		}

		// First run: build default cat records before anything indexes catData by playerID.
		if (UserPrefs.catData == null) {
			InitailizeCats();
		}

		currCat = UserPrefs.playerID;

		camPos 	= new Vector3 (0.000f, 0.700f, 1.800f);
		farPos 	= new Vector3 (100.000f, 100.000f, 100.000f);

	
		// MenuPlayers needs at least totalCats children, in cat order, or GetChild fails.
		GameObject menuPlayers = GameObject.Find ("MenuPlayers");
		cats = new GameObject[Variables.totalCats];
		 
		for (int i = 0; i < Variables.totalCats; i++) {
			cats[i] = menuPlayers.transform.GetChild (i).gameObject;
		}

		UpdateCurrencyLabels ();
		UpdateBuyLabels ();
	}

	/// <summary>
	/// Caches btn_Buy's first four children, in order coins, gems, coins alone and gems alone, each
	/// with its text label as first child; UpdateBuyLabels calls it first so whichever instance
	/// runs it has the references.
	/// </summary>
	private void GetReferences()
	{
		btn_Play = GameObject.Find ("btn_Play");
		btn_PlayCG = btn_Play.GetComponent<CanvasGroup> ();
		btn_Buy = GameObject.Find ("btn_Buy");
		btn_BuyCG = btn_Buy.GetComponent<CanvasGroup>();
		GameObject go = btn_Buy.transform.GetChild (0).gameObject;
		coinsCG = go.GetComponent<CanvasGroup> ();
		coinsLbl = go.transform.GetChild (0).gameObject;
		go = btn_Buy.transform.GetChild (1).gameObject;
		gemsCG = go.GetComponent<CanvasGroup> ();
		gemsLbl = go.transform.GetChild (0).gameObject;
		go = btn_Buy.transform.GetChild (2).gameObject;
		coinsAloneCG = go.GetComponent<CanvasGroup> ();
		coinsAloneLbl = go.transform.GetChild (0).gameObject;
		go = btn_Buy.transform.GetChild (3).gameObject;
		gemsAloneCG = go.GetComponent<CanvasGroup> ();
		gemsAloneLbl = go.transform.GetChild (0).gameObject;

	}

	/// <summary>
	/// Labels are found by tag on every call, so any instance refreshes the single pair shown on
	/// screen.
	/// </summary>
	private void UpdateCurrencyLabels()
	{
		GameObject lbl_Coins = GameObject.FindWithTag ("lbl_CoinsSelectionMenu");
		GameObject lbl_Gems = GameObject.FindWithTag ("lbl_GemsSelectionMenu");

		lbl_Coins.GetComponent<Text> ().text = UserPrefs.totalCoins.ToString ();
		lbl_Gems.GetComponent<Text> ().text = UserPrefs.totalGems.ToString ();
	}

	/// <summary>
	/// One handler wired to every button carrying this component; the host object's name picks the
	/// branch.
	/// </summary>
	public void BtnOnClick()
	{
		// Back saves, clears the sound state, returns to the previous menu, tweens the main camera
		// to Position01 over five seconds while looking at it, and retextures the main-menu player
		// to match the selection.
		if (name.Equals ("btn_Back")) {
			UserPrefs.Save ();
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.NONE);
			SingeltonBase<MenuManager>.Instance.SwitchPreviousMenu  ();


			Hashtable iTweenSettings = new Hashtable();
			iTweenSettings.Add ("time", 5);
			iTweenSettings.Add ("axis", "x");
			iTweenSettings.Add ("looktarget", GameObject.Find("Position01").transform.position);
			iTweenSettings.Add ("position", GameObject.Find("Position01").transform.position);
			iTween.MoveTo (GameObject.Find ("Main Camera"), iTweenSettings);
			GameObject menuPlayer = GameObject.Find ("MainMenuPlayer");
			menuPlayer.GetComponentInChildren<PlayerTextureHandler>().setTexture();
		} 
		else if (name.Equals ("btn_Store")) {
			SingeltonBase<GAManager>.Instance.LogDesignEvent("PlayerSelection:Store");
			Destroy(GameObject.FindWithTag("PlayerSelectionMenu"));
			Resources.UnloadUnusedAssets();
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.STORE);
		}
		else if (name.Equals ("btn_Twitter")) {
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
			SingeltonBase<GAManager>.Instance.LogDesignEvent("PlayerSelectionTwitter:Twitter");
			ShowTwitter();
		}
		else if (name.Equals ("rem_acc")) {

			// Clears the outfit choices of the first three cats, hides their outfits and refreshes
			// the price labels.
			Reset();
			UserPrefs.Save();
		}
		else if (name.Equals ("btn_Play")) {
			// Play does not start directly: SetBtnActive checks for unpaid picks and either starts
			// or opens the buy popup.
			SetBtnActive();
		}
		else if (name.Equals ("btn_Yes")) {
			
			// The popup is removed before BuyHelper runs, so a shortfall leads into a package
			// purchase with no popup left open.
			Destroy(GameObject.FindWithTag("BuyPopup"));
			BuyHelper ();
		}
		else if (name.Equals ("btn_No")) {
			// No drops the outfit choices of cats 0 to 2 and, if the selected cat is still locked,
			// falls back to cat 0, which InitailizeCats creates unlocked, then starts play.
			Destroy(GameObject.FindWithTag("BuyPopup"));
			Reset ();
			if(!UserPrefs.catData[UserPrefs.playerID].catUnlocked) 
				UserPrefs.playerID =  0;
			UserPrefs.Save();

			StartGamePlay ();
		}
		else if (name.Equals ("btn_Cancel")) {
			// Cancel only closes the popup; every selection stays as it was.
			Destroy(GameObject.FindWithTag("BuyPopup"));
			Resources.UnloadUnusedAssets();
		}
	}

	/// <summary>
	/// Shared end of the Yes and No paths: click sound, analytics event, then the next menu.
	/// </summary>
	private void StartGamePlay() {

		Debug.Log("sasa--StartGamePlay");
		Debug.Log("SelectionMenuHandler--StartGamePlay--开始游戏");
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
		SingeltonBase<GAManager>.Instance.LogDesignEvent("PlayerSelection:Play");

		SingeltonBase<MenuManager>.Instance.SwitchNextMenu  ();
	}
	/// <summary>
	/// Reloads the caches from UserPrefs first, because another instance may have changed them,
	/// then advances whichever category toggle is on, checked in the order cat, hat, glasses,
	/// shoes.
	/// </summary>
	public void OnNextClick()
	{
		
		currCat = UserPrefs.playerID;
		currHat = UserPrefs.catData [currCat].currHat;
		currGlasses = UserPrefs.catData [currCat].currGlasses;
		currShoes = UserPrefs.catData [currCat].currShoes;
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
		if (btn_Cat.GetComponent<Toggle> ().isOn) {
			Variables.currSelectionIndex = 0;
			// Stops at the last cat; the old model goes to farPos before the index changes,
			// otherwise two cats would stand at camPos.
			if (currCat < Variables.totalCats - 1) {
				cats [currCat].transform.position = farPos;
				currCat++;
				UserPrefs.playerID = currCat;
					
				cats [currCat].transform.position = camPos;
			}
			// Arrow state follows the new index: next disappears at the last item and prev returns
			// once past the first.
			if (currCat == Variables.totalCats - 1) {
				next.GetComponent<CanvasGroup>().alpha = 0;
				next.GetComponent<CanvasGroup>().interactable = false;
				next.GetComponent<CanvasGroup>().blocksRaycasts = false;
			}
			if (currCat > 0) {
				prev.GetComponent<CanvasGroup>().alpha = 1;
				prev.GetComponent<CanvasGroup>().interactable = true;
				prev.GetComponent<CanvasGroup>().blocksRaycasts = true;
			}
			// Cats 3, 4 and 5 get no shoe handling in this class, so the shoes toggle is disabled
			// for them; stepping from cat 2 to 3, for example, disables it.
			if (currCat > 2 && currCat < 6) {
				btn_Shoes.GetComponent<Toggle>().interactable = false;
			}
			else
				btn_Shoes.GetComponent<Toggle>().interactable = true;
		}
		else if (btn_Hat.GetComponent<Toggle> ().isOn) {
			Variables.currSelectionIndex = 1;
			// Example with totalHats of 3: -1 steps to 0, 1, 2 and then stays; at 2 the next arrow
			// is hidden.
			if (currHat < Variables.totalHats - 1) {
				currHat =  currHat + 1;
				UserPrefs.catData [currCat].currHat =  currHat;
			}
			if (currHat == Variables.totalHats - 1) {
				next.GetComponent<CanvasGroup>().alpha = 0;
				next.GetComponent<CanvasGroup>().interactable = false;
				next.GetComponent<CanvasGroup>().blocksRaycasts = false;
			}
			if (currHat > -1) {
				prev.GetComponent<CanvasGroup>().alpha = 1;
				prev.GetComponent<CanvasGroup>().interactable = true;
				prev.GetComponent<CanvasGroup>().blocksRaycasts = true;
			}

		} 
		else if (btn_Glasses.GetComponent<Toggle> ().isOn) {
						Variables.currSelectionIndex = 2;
						if (currGlasses < Variables.totalGlasses - 1) {
								currGlasses = currGlasses + 1;
				UserPrefs.catData [currCat].currGlasses = currGlasses;
						}
						if (currGlasses == Variables.totalGlasses - 1) {
				next.GetComponent<CanvasGroup>().alpha = 0;
				next.GetComponent<CanvasGroup>().interactable = false;
				next.GetComponent<CanvasGroup>().blocksRaycasts = false;
						}
						if (currGlasses > -1) {
				prev.GetComponent<CanvasGroup>().alpha = 1;
				prev.GetComponent<CanvasGroup>().interactable = true;
				prev.GetComponent<CanvasGroup>().blocksRaycasts = true;
						}

		} 
		else if (btn_Shoes.GetComponent<Toggle> ().isOn) {
						Variables.currSelectionIndex = 3;
			if (currShoes < Variables.totalShoes - 1) {
				// Hides the shown pair before the index changes; at -1 nothing is shown, so
				// nothing is hidden. Cats below 3 use CuteCatOutfitController, 6 and above
				// FlufflyCatOutfitController, and 3 to 5 only record the index.
				if(currShoes>-1)
				{
					if(currCat<3)
						cats[currCat].GetComponent<CuteCatOutfitController>().hideShoes();
					else if(currCat>=6)
						cats[currCat].GetComponent<FlufflyCatOutfitController>().hideShoes();
				}
				currShoes = currShoes + 1;
				UserPrefs.catData [currCat].currShoes = currShoes;
				if(currCat<3)
					cats[currCat].GetComponent<CuteCatOutfitController>().showShoes();
				else if(currCat>=6)
					cats[currCat].GetComponent<FlufflyCatOutfitController>().showShoes();
			}
						if (currShoes == Variables.totalShoes - 1) {
				next.GetComponent<CanvasGroup>().alpha = 0;
				next.GetComponent<CanvasGroup>().interactable = false;
				next.GetComponent<CanvasGroup>().blocksRaycasts = false;
						}
						if (currShoes > -1) {
				prev.GetComponent<CanvasGroup>().alpha = 1;
				prev.GetComponent<CanvasGroup>().interactable = true;
				prev.GetComponent<CanvasGroup>().blocksRaycasts = true;
						}

		}
		// Persist, then let the btn_Buy instance recompute prices for the new selection.
		UserPrefs.Save();
		SetBuyActive ();
	}

	/// <summary>
	/// Mirror of OnNextClick, stepping down to 0 for cats and to -1 for items.
	/// </summary>
	public void OnPreviousClick()
	{
		
		currCat = UserPrefs.playerID;
		currHat = UserPrefs.catData [currCat].currHat;
		currGlasses = UserPrefs.catData [currCat].currGlasses;
		currShoes = UserPrefs.catData [currCat].currShoes;
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
		if (btn_Cat.GetComponent<Toggle> ().isOn) {
			Variables.currSelectionIndex = 0;
			// Stops at cat 0; the old model is parked at farPos before the new one is placed at
			// camPos.
			if (currCat > 0) {
				cats [currCat].transform.position = farPos;
				currCat--;
				UserPrefs.playerID = currCat;
				cats [currCat].transform.position = camPos;
			}
			if (currCat < Variables.totalCats - 1) {
				next.GetComponent<CanvasGroup>().alpha = 1;
				next.GetComponent<CanvasGroup>().interactable = true;
				next.GetComponent<CanvasGroup>().blocksRaycasts = true;
			}
			if (currCat == 0) {
				prev.GetComponent<CanvasGroup>().alpha = 0;
				prev.GetComponent<CanvasGroup>().interactable = false;
				prev.GetComponent<CanvasGroup>().blocksRaycasts = false;
			}
			
			// Same shoe rule as in OnNextClick: stepping back from 6 to 5 disables the shoes
			// toggle.
			if (currCat > 2 && currCat < 6) {
				btn_Shoes.GetComponent<Toggle>().interactable = false;
			}
			else
				btn_Shoes.GetComponent<Toggle>().interactable = true;
		} 
		else if (btn_Hat.GetComponent<Toggle> ().isOn) {
			Variables.currSelectionIndex =1;
			// -1 is the floor; reaching it hides the prev arrow below.
			if (currHat > -1) {
				currHat = currHat - 1;
				UserPrefs.catData [currCat].currHat =  currHat;
			}
			if (currHat < Variables.totalHats - 1) {
				next.GetComponent<CanvasGroup>().alpha = 1;
				next.GetComponent<CanvasGroup>().interactable = true;
				next.GetComponent<CanvasGroup>().blocksRaycasts = true;
			}
			if (currHat == -1) {
				prev.GetComponent<CanvasGroup>().alpha = 0;
				prev.GetComponent<CanvasGroup>().interactable = false;
				prev.GetComponent<CanvasGroup>().blocksRaycasts = false;
			}
			
		} 
		else if (btn_Glasses.GetComponent<Toggle> ().isOn) {
			Variables.currSelectionIndex = 2;
			if (currGlasses > -1) {
				currGlasses = currGlasses - 1;
				UserPrefs.catData [currCat].currGlasses = currGlasses;
			}
			if (currGlasses < Variables.totalGlasses - 1) {
				next.GetComponent<CanvasGroup>().alpha = 1;
				next.GetComponent<CanvasGroup>().interactable = true;
				next.GetComponent<CanvasGroup>().blocksRaycasts = true;
			}
			if (currGlasses == -1) {
				prev.GetComponent<CanvasGroup>().alpha = 0;
				prev.GetComponent<CanvasGroup>().interactable = false;
				prev.GetComponent<CanvasGroup>().blocksRaycasts = false;
			}
			
		} 
		else if (btn_Shoes.GetComponent<Toggle> ().isOn) {
			Variables.currSelectionIndex = 3;
			// Stepping down from 0 to -1 hides the shoes and shows none, since -1 means no shoes.
			if (currShoes > -1) {
				if(currCat<3)
					cats[currCat].GetComponent<CuteCatOutfitController>().hideShoes();
				else if(currCat>=6)
					cats[currCat].GetComponent<FlufflyCatOutfitController>().hideShoes();

				currShoes = currShoes - 1;
				UserPrefs.catData [currCat].currShoes = currShoes;
				if (currShoes > -1) {
					if(currCat<3)
						cats[currCat].GetComponent<CuteCatOutfitController>().showShoes();
					else if(currCat>=6)
						cats[currCat].GetComponent<FlufflyCatOutfitController>().showShoes();
				}
			}
			if (currShoes < Variables.totalShoes - 1) {
				next.GetComponent<CanvasGroup>().alpha = 1;
				next.GetComponent<CanvasGroup>().interactable = true;
				next.GetComponent<CanvasGroup>().blocksRaycasts = true;
			}
			if (currShoes == -1) {
				prev.GetComponent<CanvasGroup>().alpha = 0;
				prev.GetComponent<CanvasGroup>().interactable = false;
				prev.GetComponent<CanvasGroup>().blocksRaycasts = false;
			}
			
		}
		UserPrefs.Save();
		SetBuyActive ();
	}

	/// <summary>
	/// Flags the user as having visited the social page, opens it in the browser and plays the
	/// click sound.
	/// </summary>
	private void ShowTwitter () {
		UserPrefs.isTwitterAnnouncer = true;
		Application.OpenURL("http://www.twitter.com/Brilaro");
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
	}

	/// <summary>
	/// Uses the cached currCat, so it shows the name of the cat from the last handler that
	/// refreshed the caches.
	/// </summary>
	public void UpdateStats()
	{
		img_Catname = GameObject.Find ("img_CatName");
		img_Catname.GetComponent<Image>().sprite = referrer.GetSprite(Constants.catNames[currCat]);

	}

	/// <summary>
	/// Puts the cat's own price into requiredCoins and requiredGems and any locked hat, glasses and
	/// shoes into the PowerUp totals, then chooses which rows of btn_Buy to show.
	/// </summary>
	public void UpdateBuyLabels()
	{


		GetReferences ();
		int requiredCoins = 0, requiredGems = 0, requiredCoinsPowerUp = 0, requiredGemsPowerUp = 0;
		currCat = UserPrefs.playerID;
		currHat = UserPrefs.catData [currCat].currHat;
		currGlasses = UserPrefs.catData [currCat].currGlasses;
		currShoes = UserPrefs.catData [currCat].currShoes;
		if (!UserPrefs.catData [currCat].catUnlocked) {
			requiredCoins = Constants.catPriceCoins [currCat];
			requiredGems = Constants.catPriceGems [currCat];
		}
		if (currHat != -1 && !UserPrefs.catData [currCat].unlockedHats [currHat]) {
			requiredCoinsPowerUp += Constants.hatPriceCoins[currHat];
			requiredGemsPowerUp += Constants.hatPriceGems[currHat];
		}
		if (currGlasses != -1 && !UserPrefs.catData [currCat].unlockedGlasses [currGlasses]) {
			requiredCoinsPowerUp += Constants.glassesPriceCoins [currGlasses];
			requiredGemsPowerUp += Constants.glassesPriceGems [currGlasses];
		}
		if (currShoes != -1 && !UserPrefs.catData [currCat].unlockedShoes [currShoes]) {
			requiredCoinsPowerUp += Constants.shoesPriceCoins [currShoes];
			requiredGemsPowerUp += Constants.shoesPriceGems [currShoes];
		}
		// Single-sum cases show one "alone" row; a locked cat costing 500 coins with all outfit
		// items owned shows 500 in the coins-alone row.
		if (requiredCoins != 0 && requiredGems == 0 && requiredCoinsPowerUp == 0 && requiredGemsPowerUp == 0) {
			btn_BuyCG.alpha = 1;
			coinsCG.alpha = 0;
			gemsCG.alpha = 0;
			coinsAloneCG.alpha = 1;
			gemsAloneCG.alpha = 0;
			coinsAloneLbl.GetComponent<Text>().text = requiredCoins.ToString();
		}
		else if (requiredCoins == 0 && requiredGems != 0 && requiredCoinsPowerUp == 0 && requiredGemsPowerUp == 0)
		{
			btn_BuyCG.alpha = 1;
			coinsCG.alpha = 0;
			gemsCG.alpha = 0;
			coinsAloneCG.alpha = 0;
			gemsAloneCG.alpha = 1;
			gemsAloneLbl.GetComponent<Text>().text = requiredGems.ToString();
		}
		else if (requiredCoins == 0 && requiredGems == 0 && requiredCoinsPowerUp != 0 && requiredGemsPowerUp == 0)
		{
			btn_BuyCG.alpha = 1;
			coinsCG.alpha = 0;
			gemsCG.alpha = 0;
			coinsAloneCG.alpha = 1;
			gemsAloneCG.alpha = 0;
			coinsAloneLbl.GetComponent<Text>().text = requiredCoinsPowerUp.ToString();
		}
		else if (requiredCoins == 0 && requiredGems == 0 && requiredCoinsPowerUp == 0 && requiredGemsPowerUp != 0)
		{
			btn_BuyCG.alpha = 1;
			coinsCG.alpha = 0;
			gemsCG.alpha = 0;
			coinsAloneCG.alpha = 0;
			gemsAloneCG.alpha = 1;
			gemsAloneLbl.GetComponent<Text>().text = requiredGemsPowerUp.ToString();
		}
		else if (requiredCoins != 0 && requiredGems == 0 && requiredCoinsPowerUp != 0 && requiredGemsPowerUp == 0)
		{
			btn_BuyCG.alpha = 1;
			coinsCG.alpha = 1;
			gemsCG.alpha = 0;
			coinsAloneCG.alpha = 0;
			gemsAloneCG.alpha = 0;
			coinsLbl.GetComponent<Text>().text = (requiredCoins + requiredCoinsPowerUp).ToString();
		}
		else if (requiredCoins == 0 && requiredGems != 0 && requiredCoinsPowerUp == 0 && requiredGemsPowerUp != 0)
		{
			btn_BuyCG.alpha = 1;
			coinsCG.alpha = 0;
			gemsCG.alpha = 1;
			coinsAloneCG.alpha = 0;
			gemsAloneCG.alpha = 0;
			gemsLbl.GetComponent<Text>().text = (requiredGems + requiredGemsPowerUp).ToString();
		}
		else if (requiredCoins == 0 && requiredGems == 0 && requiredCoinsPowerUp == 0 && requiredGemsPowerUp == 0)
		{
			btn_BuyCG.alpha = 0;
			coinsCG.alpha = 0;
			gemsCG.alpha = 0;
			coinsAloneCG.alpha = 0;
			gemsAloneCG.alpha = 0;
			gemsLbl.GetComponent<Text>().text = String.Empty;
		}
		else
		{
			btn_BuyCG.alpha = 1;
			coinsCG.alpha = 1;
			gemsCG.alpha = 1;
			coinsAloneCG.alpha = 0;
			gemsAloneCG.alpha = 0;
			if(requiredCoins==0 && requiredCoinsPowerUp!=0)
			{
				coinsLbl.GetComponent<Text>().text = requiredCoinsPowerUp.ToString();
			}
			else if(requiredCoins!=0 && requiredCoinsPowerUp==0)
			{
				coinsLbl.GetComponent<Text>().text = requiredCoins.ToString();
			}
			else
			{
				coinsLbl.GetComponent<Text>().text = requiredCoins.ToString() + " + " + requiredCoinsPowerUp.ToString();
			}
			if(requiredGems==0 && requiredGemsPowerUp!=0)
			{
				gemsLbl.GetComponent<Text>().text = requiredGemsPowerUp.ToString();
			}
			else if(requiredGems!=0 && requiredGemsPowerUp==0)
			{
				gemsLbl.GetComponent<Text>().text = requiredGems.ToString();
			}
			else
			{
				gemsLbl.GetComponent<Text>().text = requiredGems.ToString() + " + " + requiredGemsPowerUp.ToString();
			}
		}
	}


	/// <summary>
	/// Creates one record per cat with catNo set to its index; only cat 0 starts unlocked, and the
	/// list is saved at once.
	/// </summary>
	private void InitailizeCats()
	{
		UserPrefs.catData = new List<Cat> ();
		for (int i = 0; i < Variables.totalCats; i++) {
			Cat cat = new Cat ();
			cat.catNo = i;
			if (i == 0) {
				cat.catUnlocked = true;
			}
			UserPrefs.catData.Add (cat);
		}
		UserPrefs.Save ();
	}
	/// <summary>
	/// Recomputes the same totals as UpdateBuyLabels; with nothing to pay it starts play with
	/// gameplay sound, otherwise it loads the BuyPopup prefab, whose buttons come back through
	/// BtnOnClick.
	/// </summary>
	private void SetBtnActive()
	{
		Debug.Log("SelectionMenuHandler--SetBtnActive--按钮33"+gameObject.name);
		UserPrefs.Save ();

		int requiredCoins = 0, requiredGems = 0, requiredCoinsPowerUp = 0, requiredGemsPowerUp = 0;
		currCat = UserPrefs.playerID;
		currHat = UserPrefs.catData [currCat].currHat;
		currGlasses = UserPrefs.catData [currCat].currGlasses;
		currShoes = UserPrefs.catData [currCat].currShoes;

		if (!UserPrefs.catData [currCat].catUnlocked) {
			requiredCoins = Constants.catPriceCoins [currCat];
			requiredGems = Constants.catPriceGems [currCat];
		}
		if (currHat != -1 && !UserPrefs.catData [currCat].unlockedHats [currHat]) {
			requiredCoinsPowerUp += Constants.hatPriceCoins [currHat];
			requiredGemsPowerUp += Constants.hatPriceGems [currHat];
		}
		if (currGlasses != -1 && !UserPrefs.catData [currCat].unlockedGlasses [currGlasses]) {
			requiredCoinsPowerUp += Constants.glassesPriceCoins [currGlasses];
			requiredGemsPowerUp += Constants.glassesPriceGems [currGlasses];
		}
		if (currShoes != -1 && !UserPrefs.catData [currCat].unlockedShoes [currShoes]) {
			requiredCoinsPowerUp += Constants.shoesPriceCoins [currShoes];
			requiredGemsPowerUp += Constants.shoesPriceGems [currShoes];
		}
		if (requiredCoins == 0 && requiredCoinsPowerUp == 0 &&
		    requiredGems == 0 && requiredGemsPowerUp == 0) {

			UserPrefs.Save();
			SingeltonBase<GAManager>.Instance.LogDesignEvent("PlayerSelection:Play");
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.GAMEPLAYSOUND);
			SingeltonBase<MenuManager>.Instance.SwitchNextMenu  ();
		} else {
			GameObject.Instantiate(Resources.Load("uGUIMenus/BuyPopup"));
		}
	}

	private void SetPlayActive()
	{
	}
	/// <summary>
	/// Runs on btn_Buy's own component, so that object must carry SelectionMenuHandler.
	/// </summary>
	private void SetBuyActive()
	{
		btn_Buy.GetComponent<SelectionMenuHandler>().UpdateBuyLabels();
	}

	/// <summary>
	/// Takes the first tier whose coin and gem limits cover the shortfall; if none match, no
	/// package is requested, but the click sound and label refresh still run. A negative shortfall
	/// passes any limit: 200 spare coins and 5 missing gems give (-200, 5), which fails the first
	/// tier's gem limit of 0 and takes the second.
	/// </summary>
	private void PurchasePackage(int requiredCoins, int requiredGems) {
		if (requiredCoins <= 2000 && requiredGems <= 0)
		{
			
			SingeltonBase<GameManager>.Instance.PurchasePackage("android.test.purchased");
		}
		else if (requiredCoins <= 2500 && requiredGems <= 8)
		{
			SingeltonBase<GameManager>.Instance.PurchasePackage("com.brilaro.mermaid.coins2500gems8");
		}
		else if (requiredCoins <= 6000 && requiredGems <= 0)
		{
			SingeltonBase<GameManager>.Instance.PurchasePackage("com.brilaro.mermaid.coins6500");
		}
		else if (requiredCoins <= 0 && requiredGems <= 35)
		{
			SingeltonBase<GameManager>.Instance.PurchasePackage("com.brilaro.mermaid.gems35");
		}
		else if(requiredCoins <= 7500 && requiredGems <= 45)
		{
			SingeltonBase<GameManager>.Instance.PurchasePackage("com.brilaro.mermaid.coins7500gems45");
		}
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
		UpdateCurrencyLabels ();
	}

	/// <summary>
	/// Totals every locked pick; one analytics event per locked item is logged before the balance
	/// check, so the events fire even when funds fall short.
	/// </summary>
	private void BuyHelper()
	{
		int requiredCoins = 0, requiredGems = 0;
		currCat = UserPrefs.playerID;
		currHat = UserPrefs.catData [currCat].currHat;
		currGlasses = UserPrefs.catData [currCat].currGlasses;
		currShoes = UserPrefs.catData [currCat].currShoes;
		bool isCurrCatChanged = false;
		bool isCurrHatChanged = false;
		bool isCurrGlassesChanged = false;
		bool isCurrShoesChanged = false;

		if (!UserPrefs.catData [currCat].catUnlocked) {
			SingeltonBase<GAManager>.Instance.LogDesignEvent("PlayerSelection:Purchase:Cat");
			requiredCoins += Constants.catPriceCoins [currCat];
			requiredGems += Constants.catPriceGems [currCat];
			isCurrCatChanged = true;

		}
		if (currHat != -1 && !UserPrefs.catData [currCat].unlockedHats [currHat]) {
			SingeltonBase<GAManager>.Instance.LogDesignEvent("PlayerSelection:Purchase:Hat");
			requiredCoins += Constants.hatPriceCoins [currHat];
			requiredGems += Constants.hatPriceGems [currHat];
			isCurrHatChanged = true;
		}
		if (currGlasses != -1 && !UserPrefs.catData [currCat].unlockedGlasses [currGlasses]) {
			SingeltonBase<GAManager>.Instance.LogDesignEvent("PlayerSelection:Purchase:Glasses");
			requiredCoins += Constants.glassesPriceCoins [currGlasses];
			requiredGems += Constants.glassesPriceGems [currGlasses];
			isCurrGlassesChanged = true;
		}
		if (currShoes != -1 && !UserPrefs.catData [currCat].unlockedShoes [currShoes]) {
			SingeltonBase<GAManager>.Instance.LogDesignEvent("PlayerSelection:Purchase:Shoes");
			requiredCoins += Constants.shoesPriceCoins [currShoes];
			requiredGems += Constants.shoesPriceGems [currShoes];
			isCurrShoesChanged = true;
		}
		// Pays only when both balances cover the total; the flags recorded above say which items
		// to unlock, and a cat unlock is mirrored into playerUnlockArray.
		if (requiredCoins <= UserPrefs.totalCoins && requiredGems <= UserPrefs.totalGems) {
			UserPrefs.totalCoins -= requiredCoins;
			UserPrefs.totalGems -= requiredGems;
			if(isCurrCatChanged)
				UserPrefs.catData[currCat].catUnlocked = UserPrefs.playerUnlockArray[currCat] = true;
			if(isCurrHatChanged)
				UserPrefs.catData[currCat].unlockedHats[currHat] = true;
			if(isCurrGlassesChanged)
				UserPrefs.catData[currCat].unlockedGlasses[currGlasses] = true;
			if(isCurrShoesChanged)
				UserPrefs.catData[currCat].unlockedShoes[currShoes] = true;

			UserPrefs.Save();
			UpdateCurrencyLabels();
			StartGamePlay();
		}
		else
		{
			// Either value can be negative when only the other currency is short.
			int missingCoins = requiredCoins - UserPrefs.totalCoins;
			int missingGems = requiredGems - UserPrefs.totalGems;

			PurchasePackage(missingCoins, missingGems);
		}
	}

	/// <summary>
	/// Clears only cats 0 to 2 and calls hideOutfit on their CuteCatOutfitController, so those
	/// three models need that component and cats must be filled by Start.
	/// </summary>
	private void Reset()
	{
		for (int i = 0; i < 3; i++) {
			UserPrefs.catData [i].currHat = -1;
			UserPrefs.catData [i].currGlasses = -1;
			UserPrefs.catData [i].currShoes = -1;
			cats[i].GetComponent<CuteCatOutfitController>().hideOutfit(i);
		}
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
		UpdateBuyLabels ();
		UserPrefs.Save ();
	}

	public void updateRope()
	{
		rope.SetActive (true);
	}

	/// <summary>
	/// Locals shadow the fields, so this sets only the arrows and currSelectionIndex and leaves the
	/// caches untouched; it acts only when this object's own toggle is on, otherwise only the click
	/// sound plays.
	/// </summary>
	public void onToggleClicked () {
		int currCat = UserPrefs.playerID;
		int currHat = UserPrefs.catData [currCat].currHat;
		int currGlasses = UserPrefs.catData [currCat].currGlasses;
		int currShoes = UserPrefs.catData [currCat].currShoes;
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
		// Each arrow is set both ways, since the previously active category may have left it in
		// either state.
		if (name.Equals ("btn_Cat") && GetComponent<Toggle>().isOn) {
			Variables.currSelectionIndex = 0;
			if (currCat == Variables.totalCats - 1) {
				next.GetComponent<CanvasGroup>().alpha = 0;
				next.GetComponent<CanvasGroup>().interactable = false;
				next.GetComponent<CanvasGroup>().blocksRaycasts = false;
			}
			if (currCat < Variables.totalCats - 1) {
				next.GetComponent<CanvasGroup>().alpha = 1;
				next.GetComponent<CanvasGroup>().interactable = true;
				next.GetComponent<CanvasGroup>().blocksRaycasts = true;
			}
			if (currCat == 0) {
				prev.GetComponent<CanvasGroup>().alpha = 0;
				prev.GetComponent<CanvasGroup>().interactable = false;
				prev.GetComponent<CanvasGroup>().blocksRaycasts = false;
			}
			if (currCat > 0) {
				prev.GetComponent<CanvasGroup>().alpha = 1;
				prev.GetComponent<CanvasGroup>().interactable = true;
				prev.GetComponent<CanvasGroup>().blocksRaycasts = true;
			}

		} else if (name.Equals ("btn_Hat") && GetComponent<Toggle>().isOn) {
			Variables.currSelectionIndex = 1;
			if (currHat == Variables.totalHats - 1) {
				next.GetComponent<CanvasGroup>().alpha = 0;
				next.GetComponent<CanvasGroup>().interactable = false;
				next.GetComponent<CanvasGroup>().blocksRaycasts = false;
			}
			if (currHat < Variables.totalHats - 1) {
				next.GetComponent<CanvasGroup>().alpha = 1;
				next.GetComponent<CanvasGroup>().interactable = true;
				next.GetComponent<CanvasGroup>().blocksRaycasts = true;
			}
			if (currHat == -1) {
				prev.GetComponent<CanvasGroup>().alpha = 0;
				prev.GetComponent<CanvasGroup>().interactable = false;
				prev.GetComponent<CanvasGroup>().blocksRaycasts = false;
			}
			if (currHat > -1) {
				prev.GetComponent<CanvasGroup>().alpha = 1;
				prev.GetComponent<CanvasGroup>().interactable = true;
				prev.GetComponent<CanvasGroup>().blocksRaycasts = true;
			}

		} else if (name.Equals ("btn_Glasses") && GetComponent<Toggle>().isOn) {
			Variables.currSelectionIndex = 2;
			if (currGlasses == Variables.totalGlasses - 1) {
				next.GetComponent<CanvasGroup>().alpha = 0;
				next.GetComponent<CanvasGroup>().interactable = false;
				next.GetComponent<CanvasGroup>().blocksRaycasts = false;
			}
			if (currGlasses < Variables.totalGlasses - 1) {
				next.GetComponent<CanvasGroup>().alpha = 1;
				next.GetComponent<CanvasGroup>().interactable = true;
				next.GetComponent<CanvasGroup>().blocksRaycasts = true;
			}
			if (currGlasses == -1) {
				prev.GetComponent<CanvasGroup>().alpha = 0;
				prev.GetComponent<CanvasGroup>().interactable = false;
				prev.GetComponent<CanvasGroup>().blocksRaycasts = false;
			}
			if (currGlasses > -1) {
				prev.GetComponent<CanvasGroup>().alpha = 1;
				prev.GetComponent<CanvasGroup>().interactable = true;
				prev.GetComponent<CanvasGroup>().blocksRaycasts = true;
			}

		} else if (name.Equals ("btn_Shoes") && GetComponent<Toggle>().isOn) {
			Variables.currSelectionIndex = 3;
			if (currShoes == Variables.totalShoes - 1) {
				next.GetComponent<CanvasGroup>().alpha = 0;
				next.GetComponent<CanvasGroup>().interactable = false;
				next.GetComponent<CanvasGroup>().blocksRaycasts = false;
			}
			if (currShoes < Variables.totalShoes - 1) {
				next.GetComponent<CanvasGroup>().alpha = 1;
				next.GetComponent<CanvasGroup>().interactable = true;
				next.GetComponent<CanvasGroup>().blocksRaycasts = true;
			}
			if (currShoes == -1) {
				prev.GetComponent<CanvasGroup>().alpha = 0;
				prev.GetComponent<CanvasGroup>().interactable = false;
				prev.GetComponent<CanvasGroup>().blocksRaycasts = false;
			}
			if (currShoes > -1) {
				prev.GetComponent<CanvasGroup>().alpha = 1;
				prev.GetComponent<CanvasGroup>().interactable = true;
				prev.GetComponent<CanvasGroup>().blocksRaycasts = true;
			}
		} 


	}
}
