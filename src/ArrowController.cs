/*
 * Points this object at the "Hud"-tagged object nearest the player. It re-aims every frame, after
 * movement, so the arrow keeps tracking its current target.
 */
using UnityEngine;
using System.Collections.Generic;

public class ArrowController : MonoBehaviour {

	private GameObject arrow;
	private GameObject currTarget;
	private GameObject player;
	private Rigidbody[] animals;
	private Dictionary<int, string> targets;

	void Start () 
	{
		arrow = gameObject;
		animals = FindObjectsOfType<Rigidbody>();
		player = GameObject.FindWithTag("Player");
		targets = new Dictionary<int, string>();
		populateObjectiveDictionary();
	}

	void LateUpdate()
	{
		// Nothing turns until EnableHintArrow has chosen a target. The null check also covers a
		// target destroyed after it was picked.
		if(arrow != null && currTarget != null)
		{
			arrow.transform.LookAt(currTarget.transform.position);
		}
	}
	/// <summary>
	/// Sets the target to nearest hint position
	/// </summary>
	/// <param name="objectives">List of enabled hint ID</param>
	public void EnableHintArrow(List<int> objectives)
	{
		// Objects 1000 units or more from the player are never chosen. If none is closer, the
		// previous target stays.
		float minDist = 1000.0f;

		//Hint objects are tagged as "Hud"
		GameObject[] targets = GameObject.FindGameObjectsWithTag("Hud");
		for (int i = 0; i < targets.Length; i++) 
		{
			// Looks up the player again if the reference from Start is missing or destroyed.
			if(!player)
			{
				player = GameObject.FindWithTag("Player");
			}
			float dist = Vector3.Distance( player.transform.position,  targets[i].transform.position);

			if (dist < minDist) 
			{
				currTarget = targets[i];
				minDist = dist;

			}
		}
	}

	public void UpdateArrowTarget()
	{
	}

	public void EnableHintArrow()
	{
		EnableHintArrow (null);
	}

	private void populateObjectiveDictionary()
	{
	}

	private string getObjectiveName(int key)
	{
		return targets [key];
	}
}
