/*
 * Fades this CanvasGroup in from alpha 0.078, then destroys the object tagged LevelComplete.
 */
using UnityEngine;

public class LevelCompleteFade : MonoBehaviour
{


    void Start()
    {
        GetComponent<CanvasGroup>().alpha = 0.078f;
    }

    void Update()
    {
        if (GetComponent<CanvasGroup>().alpha < 1)
        {
            // Alpha grows by 2.5 times itself per second, so from 0.078 it reaches 1 in about one
            // second.
            GetComponent<CanvasGroup>().alpha += GetComponent<CanvasGroup>().alpha * Time.deltaTime * 2.5f;
        }
        else
        {
            Destroy(GameObject.FindWithTag("LevelComplete"));
        }
    }
}
