using UnityEngine;
using UnityEngine.UI;

public class BuyPopUpController : MonoBehaviour
{

	bool isSourcePlayBtn;
	public bool IsSourcePlayBtn
	{
		get { return isSourcePlayBtn; }
		set { isSourcePlayBtn = value; }
	}

	string coinsUnlockText= "解锁皮肤\n用\n\t    150 金币?";
	string inAppUnlockText = "解锁\n所有皮肤\n用\n6000金币?";

	public Text buyText;
	public Image coinsSprite;

	void Start()
	{
		coinsUnlockText = "解锁皮肤\n用\n\t    " + Constants.PLAYER_PRICES [UserPrefs.playerID] + " 金币?";
		if (UserPrefs.playerID == 1) {

			buyText.text = coinsUnlockText;
			coinsSprite.enabled = true;

		} else if (UserPrefs.playerID == 2) {

			buyText.text = coinsUnlockText;
			coinsSprite.enabled = true;
		} else
		{
			buyText.text = inAppUnlockText;
			coinsSprite.enabled = false;
		} 
	} 

	public void onBtnClick (GameObject sender) {
		Debug.Log ("2020---BuyPopUpController--onBtnClick-");
		Debug.Log ("sasa--BuyPopUp:" + sender.name + "玩家金币" + UserPrefs.totalCoins);
		if (sender.name.Equals ("btn_Yes")) {
			Debug.Log ("2020---BuyPopUpController--onBtnClick------1");
			if(UserPrefs.playerID != 1 && UserPrefs.playerID != 2)
			{
				if (UserPrefs.totalCoins < 6000) {

					#if UNITY_ANDROID
					AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
					AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
					jo.Call<string> ("showReward", 0);
					#endif
					Variables.isBtnRestoreSource = false;
					UserPrefs.totalCoins += 1000;
					UserPrefs.Save ();
					destroyBuyMenu ();
					SingeltonBase<MenuManager>.Instance.SwitchNextMenu ();

				} else {

					UserPrefs.totalCoins -= 6000;
					UserPrefs.playerUnlockArray [UserPrefs.playerID] = UserPrefs.catData [UserPrefs.playerID].catUnlocked = true;
					UserPrefs.Save ();
					Variables.isBtnRestoreSource = false;
					purchasePackage ();
				}
			}else 
			{
				Debug.Log ("2020---BuyPopUpController--onBtnClick------2");
				if (UserPrefs.totalCoins < Constants.PLAYER_PRICES [UserPrefs.playerID]) {

					#if UNITY_ANDROID
					AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
					AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
					jo.Call<string> ("showReward", 0);

					#endif
					Debug.Log ("2020---BuyPopUpController--onBtnClick------3");
					Variables.isBtnRestoreSource = false;
					UserPrefs.totalCoins += 1000;
					UserPrefs.Save ();
					destroyBuyMenu ();
					SingeltonBase<MenuManager>.Instance.SwitchNextMenu ();
				} else {
					Debug.Log ("2020---BuyPopUpController--onBtnClick------4");
					UserPrefs.totalCoins -= Constants.PLAYER_PRICES [UserPrefs.playerID];
					UserPrefs.playerUnlockArray [UserPrefs.playerID] = UserPrefs.catData [UserPrefs.playerID].catUnlocked = true;
					UserPrefs.Save ();
					SingeltonBase<GAManager>.Instance.LogDesignEvent ("PlayerSelection:" + UserPrefs.playerID);
					PlayerBuyController scroll3Instance = GameObject.FindGameObjectWithTag ("PlayerSelectionMenu").GetComponent<PlayerBuyController> ();
					scroll3Instance.setButtonsStatus ();
					scroll3Instance.setBuyPanel ();
					scroll3Instance.setTotalCoins ();
					destroyBuyMenu ();
					if (isSourcePlayBtn) {
						SingeltonBase<MenuManager>.Instance.SwitchNextMenu ();
					}
				}

			}



		} else {
			Debug.Log ("2020---BuyPopUpController--onBtnClick------5");
			destroyBuyMenu ();
		}
	}

	void destroyBuyMenu ()
	{
		Destroy (GameObject.FindWithTag ("BuyPopup"));
		Resources.UnloadUnusedAssets ();
	}

	private void purchasePackage ()
	{
		SingeltonBase<GameManager>.Instance.PurchasePackage ("com.brilaro.wild.crocodile.sim.unlockall");
	}
}
