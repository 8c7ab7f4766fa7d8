/*
 * Holds this object still for six seconds after Start, then sets the Animator's IsSwim flag and
 * enables its TranslateObject and RotateBehaviour components.
 */
using UnityEngine;
using System.Collections;

public class MainMenuMermaidController : MonoBehaviour {
    RotateBehaviour rotateBehaviour;
    void Start ()
    {
        Invoke("StartSwimming", 6f);
        // The cached reference is ready before StartSwimming uses it, because that call is delayed
        // by six seconds.
        rotateBehaviour = GetComponent<RotateBehaviour>();
        GetComponent<TranslateObject>().enabled = false;
        GetComponent<RotateBehaviour>().enabled = false;
	}
    void Update()
    {

    }
    void StartSwimming()
    {
        GetComponent<Animator>().SetBool("IsSwim", true);
        GetComponent<TranslateObject>().enabled = true;
        rotateBehaviour.enabled = true;
    }
    IEnumerator rotate()
    {
        while (true)
        {
            rotateBehaviour.RotationAmount.y = 30f;
            yield return null;
        }
        
    }
}
