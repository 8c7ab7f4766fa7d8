/*
 * A scene-level singleton that holds jewel transforms and a quest dolphin object, which
 * showQuestDolphin activates and returns to the caller.
 */
using UnityEngine;

public class ObjectsResetManager : SingletonForScripts<ObjectsResetManager> {
	private Transform[] jewelsCopy;
	public Transform[] jewels;
    public GameObject questDolphin;

	void Start() {
	}

    public GameObject showQuestDolphin()
    {
        questDolphin.SetActive(true);
        return questDolphin;
    }
}
