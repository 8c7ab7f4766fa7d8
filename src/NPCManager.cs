/*
 * At scene start, wakes every NPC whose collider lies within 150 units of the object tagged
 * Player, and turns on its animator unless the collider's name contains TropicalFishGroup. A
 * Player-tagged object must exist when Start runs.
 */
using UnityEngine;

public class NPCManager : MonoBehaviour {
    private const float detectionSphereRadius = 150;
    private const string tropicalFishGroup="TropicalFishGroup";
	
	void Start () {
        Debug.Log ("devB--NPCManager--Start");
        Collider[] hitColliders = Physics.OverlapSphere(GameObject.FindWithTag("Player").transform.position, detectionSphereRadius);
        for (int i = 0; i < hitColliders.Length; i++)
        {
            if (hitColliders[i].GetComponent<NPC>())
            {
                hitColliders[i].GetComponent<NPC>().setActiveStatus(true);
                if (!hitColliders[i].name.Contains(tropicalFishGroup))
                {
                    hitColliders[i].GetComponent<NPC>().getNPCAnimation().turnOnAnimator();

                }
            }
        }
	}
}
