/*
 * Asks before the rating popup: Yes loads LevelRateUs and removes itself, while No stores
 * isRatesUS and goes to LEVELCOMPLETE.
 */
using UnityEngine;

public class RateUsConfirmationListener : MonoBehaviour
{

    // Use this for initialization
    void Awake()
    {
		// Destroying the object in Awake on scenes 1 and 2 also stops Start from running, so Radar
		// stays enabled there.
		if (Application.loadedLevel == 1 || Application.loadedLevel == 2)
		{
			DestroyImmediate (gameObject);
		}
    }

    void Start()
    {
        FindObjectOfType<Radar>().enabled = false;
    }
    // Update is called once per frame
    void Update()
    {

    }

    public void onBtnYes()
    {
        Instantiate(Resources.Load("uGUIMenus/LevelRateUs"));
        Destroy(gameObject);
    }

    public void onBtnNo()
    {
        UserPrefs.isRatesUS = true;
        UserPrefs.Save();
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.LEVELCOMPLETIONSOUND, GameManager.GameState.LEVELCOMPLETE);
        Destroy(gameObject);
    }
}
