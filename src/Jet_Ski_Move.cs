/*
 * Steers a jet ski's RAIN AI through JetSkiMovePoints in order. It writes the next point as
 * "Target" into the rig's working memory each time the ski comes within 2 units of the current
 * one. A hit from the player pushes the ski and turns its rig off one second later. When a rider
 * is assigned, the hit also frees the rider as a physics object and turns on its StartSwimming
 * component and its AI.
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

public class Jet_Ski_Move : MonoBehaviour
{
    private Animator anim;

    Refrences Data;
    public int RandomNumber;
    RAIN.Core.AIRig Rig;
    bool OnLand;
    public GameObject CharacterChild;
    public GameObject CharacterAI;

    private void Awake()
    {
        Data = FindObjectOfType<Refrences>();
        anim = GetComponent<Animator>();
        Rig = GetComponentInChildren<AIRig>();
    }

    // Start is called before the first frame update
    void Start()
    {
        GenrateRandomPath();
    }

    // Update is called once per frame
    void LateUpdate()
    {
        if (Vector3.Distance(transform.position, Data.JetSkiMovePoints[RandomNumber].transform.position) < 2)
        {
            GenrateRandomPath();

        }
    }

    public void GenrateRandomPath()
    {
        // The index is advanced before it is used, so starting from 0 the first target is point 1,
        // and with 4 points the sequence runs 1, 2, 3, 0, 1.
        RandomNumber += 1;
        if (RandomNumber >= Data.JetSkiMovePoints.Length)
        {
            RandomNumber = 0;
        }

        Rig.AI.WorkingMemory.SetItem("Target", Data.JetSkiMovePoints[RandomNumber]);

    }

    private void OnCollisionEnter(Collision collide)
    {
        if (collide.transform.CompareTag("Player"))
        {
            GetComponent<Rigidbody>().AddForce(collide.transform.forward * 100);
            // Invoke looks up Stop_Ski by its name string, so renaming that method cancels the
            // delayed stop without any compile error.
            Invoke("Stop_Ski", 1.0f);
            if (CharacterChild)
            {
                // The rider is unparented first so its now non-kinematic Rigidbody moves on its
                // own instead of following the ski.
                CharacterChild.transform.parent = null;
                CharacterAI.SetActive(true);
                CharacterChild.GetComponent<StartSwimming>().enabled = true;
                CharacterChild.GetComponent<Rigidbody>().isKinematic = false;
                CharacterChild.GetComponent<Rigidbody>().AddForce(CharacterChild.transform.forward * 100);
                CharacterChild.GetComponent<BoxCollider>().enabled = true;
            }
        }
    }

    void ResizeCollider()
    {
        /*Start: X: -0.01652511  Y: 0.173135  Z: -0.03985627
	    End: X: 0.2850138  Y: 0.3498826  Z: 1.825115*/
        CharacterChild.GetComponent<BoxCollider>().center = new Vector3(-0.01652511f, 0.173135f, -0.03985627f);
        CharacterChild.GetComponent<BoxCollider>().size = new Vector3(0.2850138f,0.3498826f, 1.825115f);
    }
    void Stop_Ski()
    {
        Rig.enabled = false;
    }
}
