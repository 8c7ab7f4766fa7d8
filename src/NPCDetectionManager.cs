/*
 * Turns a collider tagged Enemy or Animal that stays inside this trigger into caught prey.
 * OnTriggerStay switches off the prey's colliders and AI, sets animations, spawns blood and
 * freezes its Rigidbody. After 0.32 seconds, the wait coroutine runs MakeJawsChild, which attaches
 * the prey to a grab point, updates the HUD and mission count, and removes its tag. The isCollided
 * latch, cleared by setIsCollided 3.2 seconds after a catch, allows only one catch in that window.
 */
using System.Collections;
using System.Collections.Generic;
using RAIN.Core;
using UnityEngine;

public class NPCDetectionManager : MonoBehaviour
{

	public bool KillIt;
	[HideInInspector]
	public bool isCollided;

	// Use this for initialization
	void Start ()
    {
		Debug.Log("lordetec--NPCDetectionManager--Start");
		Debug.Log("NPCDetectionManager--检测进入游戏内");
		if (GameObject.Find("Dynamic Objects")) {
			Debug.Log("lordetec--隐藏对象MarryChr");
			GameObject.Find("Dynamic Objects").transform.Find("text").localScale = Vector3.zero;
		}
		KillIt = false;
	}

	// Update is called once per frame
	void Update ()
    {
	}

    void OnTriggerEnter(Collider collide)
    {
    }

    void OnTriggerStay(Collider collide)
    {
		// OnTriggerStay fires every physics step while the colliders overlap, so the isCollided
		// check keeps one prey from being handled over and over. The Enemy block sets the latch
		// before the Animal check, so at most one block runs per call.
		if (collide.tag == "Enemy" && !isCollided)
        {
			Debug.Log("lordetec--NPCDetectionManager攻击人--OnTriggerStay:" + collide.tag);
			SingeltonBase<SoundManager>.Instance.stopRunSound();
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.GRABEATSOUND);
			isCollided = true;
			// Invoke finds setIsCollided by its name string, so renaming that method would leave
			// the latch set for good.
			Invoke("setIsCollided", 3.2f);
			if (MyAdvertisementManager.OnGetMediaFlag() != 0)
			{
				// Bite is set on the Animator of this object's parent, so this component has to
				// sit under an animated object.
				transform.parent.GetComponent<Animator>().SetBool("Bite", true);
			}

			// Switching off every collider on the prey stops it from raising more trigger events
			// here while it is carried.
			Collider[] collArry = collide.GetComponents<Collider>();
			for (int i = 0; i < collArry.Length; i++)
			{ //遍历人的碰撞体
				collArry[i].enabled = false;
			}

			if (collide.GetComponentInChildren<AIRig>())
			{
				collide.GetComponentInChildren<AIRig>().transform.gameObject.SetActive(false);
			}
			if (collide.GetComponent<Animator>())
			{
				if (MyAdvertisementManager.OnGetMediaFlag() != 0)
				{
					collide.GetComponent<Animator>().SetBool("Death", true);

				}
				
			}
			// GrabFactor is chosen here so that MakeJawsChild can read it 0.32 seconds later.
			GrabAnimationSelection(collide);

			// Objects whose names contain Jet or Boat get no blood effect. The Animal block below
			// always spawns one.
			if (!collide.gameObject.name.Contains("Jet")
			&& !collide.gameObject.name.Contains("Boat"))
			{
				GameObject blood = (GameObject)Instantiate(Resources.Load("Effects/BloodSplat"), collide.transform.position, Quaternion.identity);
				blood.transform.parent = collide.gameObject.transform;
				blood.transform.localPosition = Vector3.zero;
			}
			collide.gameObject.GetComponent<Rigidbody>().isKinematic = true;
			StartCoroutine(wait(collide));
		}
        if (collide.tag == "Animal" && !isCollided)
        {
			Debug.Log("lordetec--NPCDetectionManager动物--OnTriggerStay:" + collide.tag);
			SingeltonBase<SoundManager>.Instance.stopRunSound();
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.GRABEATSOUND);
			isCollided = true;
			Invoke("setIsCollided", 3.2f);

			Collider[] collArry = collide.GetComponents<Collider>();
			for (int i = 0; i < collArry.Length; i++)
			{ //遍历动物的碰撞体
				collArry[i].enabled = false;
			}

			if (collide.GetComponentInChildren<AIRig>())
			{
				collide.GetComponentInChildren<AIRig>().transform.gameObject.SetActive(false);
				
			}
			if (collide.GetComponent<Animator>())
            {
				if (MyAdvertisementManager.OnGetMediaFlag() != 0)
				{
					collide.GetComponent<Animator>().SetBool("Death", true);

				}
			}
			GameObject blood = (GameObject)Instantiate(Resources.Load("Effects/BloodSplat"), collide.transform.position, Quaternion.identity);
			blood.transform.parent = collide.gameObject.transform;
			blood.transform.localPosition = Vector3.zero;

			if (MyAdvertisementManager.OnGetMediaFlag() != 0)
			{
				transform.parent.GetComponent<Animator>().SetBool("Bite", true);
			}
			collide.gameObject.GetComponent<Rigidbody>().isKinematic = true;
			StartCoroutine(wait(collide));
		}
		
		
	}

    IEnumerator wait(Collider collide)
    {
        yield return new WaitForSeconds(0.32f);
        MakeJawsChild(collide);
    }

    // Attach to movement for when rare animal eaten
    void MakeJawsChild(Collider collide)
    {
		// Animals, and enemies with GrabFactor 1, are attached to the player's jaw. Enemies with
		// GrabFactor 0 go to NPCPositionOnGrabAnimation. Any other value leaves the prey where it
		// is. A prey tagged Enemy needs an Animator at this point.
		if (collide.CompareTag("Animal") || (collide.CompareTag("Enemy") && collide.GetComponent<Animator>().GetFloat("GrabFactor") == 1))
		{
			Debug.Log("lordetec--NPCDetectionManager--MakeJawsChild 1");
			if (MyAdvertisementManager.OnGetMediaFlag() != 0)
			{
				collide.gameObject.transform.parent = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerController>().jaw.transform;
				collide.transform.localPosition = new Vector3(0,0,0);
			}
		}
		else if (collide.CompareTag("Enemy") && collide.GetComponent<Animator>().GetFloat("GrabFactor") == 0)
		{
			Debug.Log("lordetec--NPCDetectionManager--MakeJawsChild 2");


			if (MyAdvertisementManager.OnGetMediaFlag() != 0)
			{
				collide.gameObject.transform.parent = GameObject.Find("NPCPositionOnGrabAnimation").transform;
            collide.transform.localPosition = new Vector3(0f, 0f, 0f);
			}
		}
        GameObject.FindGameObjectWithTag("Hud").GetComponent<EventHandler>().updateHealthBar();
		// In MASSACRE mode each kill raises currentMissionCount, and in CAREER mode it lowers it.
		// For example, a CAREER count of 3 becomes 2 before the HUD prey count is refreshed.
		if (Constants.currentLevelType.Equals(Constants.LevelType.HUMAN_KILLING) && collide.tag.Equals("Enemy"))
		{
			Debug.Log("lordetec--NPCDetectionManager--MakeJawsChild 3:"+Variables._gameMode);
			if (Variables._gameMode.Equals(GameManager.GameMode.MASSACRE))
			{
				Variables.currentMissionCount++;

			}
			else if (Variables._gameMode.Equals(GameManager.GameMode.CAREER))
			{
				Variables.currentMissionCount--;

			}
			GameObject.FindGameObjectWithTag("Hud").GetComponent<EventHandler>().setPreyCount();
			if (collide.GetComponent<Animator>().GetFloat("GrabFactor") == 1 && MyAdvertisementManager.OnGetMediaFlag() != 0)
			{
                collide.transform.localRotation = Quaternion.Euler(0, 0, 0);
			}
		}

        if (Constants.currentLevelType.Equals(Constants.LevelType.ANIMAL_KILLING) && collide.tag.Equals("Animal"))
        {
            if (Variables._gameMode.Equals(GameManager.GameMode.MASSACRE))
            {
                Variables.currentMissionCount++;

            }
            else if (Variables._gameMode.Equals(GameManager.GameMode.CAREER))
            {
                Variables.currentMissionCount--;

            }

			GameObject.FindGameObjectWithTag("Hud").GetComponent<EventHandler>().setPreyCount();

			if (MyAdvertisementManager.OnGetMediaFlag() != 0)
			{
				collide.transform.localRotation = Quaternion.Euler(0, 90, collide.transform.localEulerAngles.z);
			}
		}

        // Removing the tag means no later trigger check treats this object as Enemy or Animal
        // again.
        collide.gameObject.tag = "Untagged";
        
    }

    void setIsCollided()
    {
        isCollided = false;
    }

    void GrabAnimationSelection(Collider collide)
    {
        // A swimmer whose rig memory does not hold OnLand as true returns early and keeps whatever
        // GrabFactor its Animator already has.
        if (collide.GetComponent<StartSwimming>())
        {
            if (!collide.GetComponent<StartSwimming>().Rig.AI.WorkingMemory.GetItem<bool>("OnLand"))
            {
                return;
            }
        }

        if (Variables._gameMode.Equals(GameManager.GameMode.MASSACRE))
        {
            // Integer Random.Range(0, 2) gives 0 or 1, so the exact float comparisons in
            // MakeJawsChild match.
            collide.GetComponent<Animator>().SetFloat("GrabFactor", Random.Range(0, 2));
        }
        else if (Variables._gameMode.Equals(GameManager.GameMode.CAREER))
        {
            // In CAREER mode, a count of 1 or less leaves GrabFactor unchanged.
            if (Variables.currentMissionCount > 1)
            {
                collide.GetComponent<Animator>().SetFloat("GrabFactor", Random.Range(0, 2));
            }
        }

    }

	void HideMaryChrm()
	{
		Debug.Log("lordetec--HideMaryChrm");
		if (GameObject.Find("Dynamic Objects")) {
			Debug.Log("lordetec--隐藏对象MarryChr");
			GameObject.Find("Dynamic Objects").transform.Find("text").localScale = Vector3.zero;
		}
	}


	void FindAll()
	{
		Transform[] allTransform = GameObject.FindObjectsOfType(typeof(Transform)) as Transform[];
		foreach (Transform obj in allTransform)
		{
			ForeachAllComponent(obj);
		}
	}

	/// <summary>
	/// Logs objects whose MeshFilter mesh is named Text. For a mesh named Text Instance, it logs
	/// the parent chain and scales the object to one fifth.
	/// </summary>
	public void ForeachAllComponent(Transform obj)
	{
		// 寻找名字叫"Text"的对象
		MeshFilter[] allComponents = obj.GetComponents<MeshFilter>();
		for (int i = 0; i < allComponents.Length; i++)
		{
			if (allComponents[i].mesh.name.Equals("Text"))
			{
				Debug.Log("lordetecFind对象:" + obj.name);
			}
			if (allComponents[i].mesh.name.Equals("Text Instance"))
			{
				Debug.Log("lordetecFind对象2:" + obj.name);
				OnFindParent(obj.transform);
				// 改变字符大小
				obj.transform.localScale = Vector3.one * 0.2f;
			}
		}
	}
	// 查找父对象
	private void OnFindParent(Transform child)
	{
		// Each call logs one parent and recurses on it, so the chain prints from the immediate
		// parent up to the root. The do-while(false) body runs once.
		do
		{
			if (child.transform.parent != null)
			{
				Debug.Log("find父对象是：" + child.transform.parent.name);
				OnFindParent(child.transform.parent);
			}
		} while (false);
	}

	
}
