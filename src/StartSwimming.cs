/*
 * Moves a swimmer's RAIN AI between random running points from Refrences by writing "Target" into
 * its working memory. Touching water starts the swim animation and sets UnderAttack. Touching land
 * stops swimming and sets OnLand both in the field and in rig memory, and from then on LateUpdate
 * retargets within 2 units. DontRunChildTrigger is true while the player is inside this object's
 * trigger.
 */
using UnityEngine;
using RAIN.Navigation;
using RAIN.Navigation.Waypoints;
using RAIN.Navigation.Graph;
using RAIN.Core;
using RAIN.Minds;
using RAIN.Memory;
using RAIN.Animation;
using RAIN.Perception.Sensors;

public class StartSwimming : MonoBehaviour
{

    private Animator anim;

    Refrences Data;
    int RandomNumber;
    public RAIN.Core.AIRig Rig;
    bool OnLand;
    [HideInInspector]
    public bool DontRunChildTrigger;

    void Awake()
    {
        Data = FindObjectOfType<Refrences>();
        anim = GetComponent<Animator>();

        // A rig assigned in the Inspector takes priority; otherwise the first AIRig in the
        // children is used.
        if (!Rig)
        {
            Rig = GetComponentInChildren<AIRig>();
        }

    }

    void LateUpdate()
    {
        if (OnLand)
        {
            if (Vector3.Distance(transform.position, Data.RunningPoints[RandomNumber].transform.position) < 2)
            {
                GenrateRandomPath();

            }
        }

    }





    void OnCollisionEnter(Collision collide)
    {
        if (collide.gameObject.CompareTag("Water"))
        {
            anim.SetBool("Swim", true);
            GenrateRandomPath();
            Rig.AI.WorkingMemory.SetItem("UnderAttack", true);

        }
        if (collide.gameObject.CompareTag("Land"))
        {
            GenrateRandomPath();
            anim.SetBool("Swim", false);
            Rig.AI.WorkingMemory.SetItem("OnLand", true);
            OnLand = true;
        }
    }

    /// <summary>
    /// A child trigger also calls this method when the player enters it, but only while
    /// DontRunChildTrigger is false. The new index can repeat the current one.
    /// </summary>
    public void GenrateRandomPath()
    {
        RandomNumber = Random.Range(0, Data.RunningPoints.Length);

        Rig.AI.WorkingMemory.SetItem("Target", Data.RunningPoints[RandomNumber]);

    }

    private void OnTriggerEnter(Collider Collide)
    {
        if (Collide.CompareTag("Player"))
        {
            DontRunChildTrigger = true;
        }
    }
    private void OnTriggerExit(Collider Collide)
    {
        if (Collide.CompareTag("Player"))
        {
            DontRunChildTrigger = false;
        }
    }
}
