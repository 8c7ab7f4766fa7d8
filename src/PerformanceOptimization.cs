/*
 * Switches an object between an active and a dormant state as it enters or leaves a trigger tagged
 * EnableDisable. Awake caches its AIRig, Animator, Rigidbody and the MonoBehaviours on its active
 * children. Entering the trigger makes the Rigidbody dynamic and enables all of these. Leaving it
 * makes the Rigidbody kinematic and disables the scripts and the rig.
 */
using UnityEngine;

public class PerformanceOptimization : MonoBehaviour
{

    RAIN.Core.AIRig rig;
    Animator anim;
    Rigidbody body;
    MonoBehaviour[] mono;
    Animation animate;
    // Start is called before the first frame update
    void Awake()
    {
        if (GetComponentInChildren<RAIN.Core.AIRig>())
        {
            rig = GetComponentInChildren<RAIN.Core.AIRig>();
        }
        if (GetComponent<Animator>())
        {
            anim = GetComponent<Animator>();
        }
        if (GetComponent<Rigidbody>())
        {
            body = GetComponent<Rigidbody>();

        }
        // GetComponentsInChildren also returns this object's own components, which is why
        // EnableScripts skips this type.
        mono = GetComponentsInChildren<MonoBehaviour>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void EnableScripts(bool value)
    {
        for (int i = 0; i < mono.Length; i++)
        {
            if(mono[i].GetType()!=typeof(PerformanceOptimization))
            {
                // Unity's null check skips components destroyed since Awake.
                if (mono[i])
                {
                    mono[i].enabled = value;
                }
            }
        }
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.transform.CompareTag("EnableDisable"))
        {
            // body is used without a check, so the object needs a Rigidbody.
            body.isKinematic = false;
            if (anim)
            {
                anim.enabled = true;
            }
            EnableScripts(true);
            if (rig)
            {
                rig.enabled = true;
            }
        }
    }

    private void OnTriggerExit(Collider col)
    {
        if (col.transform.CompareTag("EnableDisable"))
        {
            body.isKinematic = true;
            if (anim)
            {
            }
            EnableScripts(false);
            if (rig)
            {
                rig.enabled = false;
            }
        }
    }
}
