/*
 * Picks random running points from Refrences for a character's RAIN AI and writes each one as
 * "Target" into the AI's working memory. Touching water starts the swim animation and sets
 * UnderAttack. Touching land sets OnLand and lets LateUpdate pick a new point whenever the
 * character is within 2 units of the current one.
 */
using UnityEngine;

public class JetSkyCharacter : MonoBehaviour
{

    public Animator Anim;
    Refrences Data;
    bool MovementActive;
    int RandomNumber;

    public RAIN.Core.AIRig Rig;

    // Start is called before the first frame update
    void Start()
    {
        Data = FindObjectOfType<Refrences>();
        MovementActive = false;
        GenerateRandomNumber();
    }

    // Update is called once per frame
    void LateUpdate()
    {
        if (MovementActive)
        {
            if (Vector3.Distance(transform.position, Data.RunningPoints[RandomNumber].transform.position) < 2)
            {
                GenerateRandomNumber();
            }
        }
    }

    private void OnCollisionEnter(Collision collide)
    {
        if (collide.gameObject.CompareTag("Water"))
        {
            Anim.SetBool("Swim", true);
            GenerateRandomNumber();
            Rig.AI.WorkingMemory.SetItem("UnderAttack", true);
        }
        if (collide.gameObject.CompareTag("Land"))
        {
            Rig.AI.WorkingMemory.SetItem("OnLand", true);
            MovementActive = true;
        }
    }

    public void GenerateRandomNumber()
    {
        // Integer Random.Range excludes the maximum, so with 5 points the index is 0 to 4 and can
        // repeat the previous pick.
        RandomNumber = Random.Range(0, Data.RunningPoints.Length);

        Rig.AI.WorkingMemory.SetItem("Target", Data.RunningPoints[RandomNumber]);
    }

}
