/*
 * Handles the dialog for skipping a locked level: cancelling closes it and returns to level
 * selection, while confirming unlocks one more level in the current episode for 50 coins.
 */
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
        Destroy(GameObject.FindWithTag("LockedLevelSkip"));
        GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LEVELSELECTIONMENU);
    }
    public void onBtnYes()
    {
        Destroy(GameObject.FindWithTag("LockedLevelSkip"));
        // Episodes are numbered from 1, so currentEpisode 2 updates index 1; a stored count of 4
        // becomes 5.
        UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode - 1] = UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode - 1] + 1;
        GameManager.Instance.SubtractCoins(50);
        UserPrefs.Save();
        Destroy(GameObject.FindGameObjectWithTag("LevelSelectionMenu").gameObject);
        GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LEVELSELECTIONMENU);
        MenuManager.Instance.StartMenu();
    }
}
