using UnityEngine;
using RAIN.Navigation;
using RAIN.Navigation.Waypoints;
using RAIN.Navigation.Graph;
using RAIN.Core;
using RAIN.Minds;
using RAIN.Memory;
using RAIN.Actions;

/// <summary>
/// Caches the swimmer's box collider; the water contact currently does nothing with it.
/// </summary>
public class Jet_Ski_Swimmer_Collider_Change : MonoBehaviour
{
    private BoxCollider boxCollider;
    // Start is called before the first frame update
    void Start()
    {
        boxCollider = GetComponent<BoxCollider>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Reacts only to objects tagged "Water"; the branch is empty, so a collision has no effect.
    /// </summary>
    void OnCollisionEnter(Collision collide)
    {
        if (collide.gameObject.CompareTag("Water"))
        {
           

        }
    }

}
