using UnityEngine;
using UnityEngine.UI;
public class LockedLevelSkip : MonoBehaviour
{
    void Start()
    {

    }
    void Update()
    {

    }
    public void OnBtnCancel()
    {
        GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LEVELSELECTIONMENU);
    }
    public void onBtnYes()
    {
        UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode - 1] = UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode - 1] + 1;
        GameManager.Instance.SubtractCoins(50);
        UserPrefs.Save();
        Destroy(GameObject.FindGameObjectWithTag("LevelSelectionMenu").gameObject);
        GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LEVELSELECTIONMENU);
        MenuManager.Instance.StartMenu();
    }
}
