/*
 * On Awake, when no saved cat list exists, builds one Cat per Variables.totalCats with catNo set
 * to its index. Only cat 0 is unlocked, and the new list is saved.
 */
using UnityEngine;
using System.Collections.Generic;

public class InitializeMermaidData : MonoBehaviour
{

    void Awake()
    {
        if (UserPrefs.catData == null)
        {
            InitailizeCats();
        }
    }
    void InitailizeCats()
    {
        UserPrefs.catData = new List<Cat>();
        for (int i = 0; i < Variables.totalCats; i++)
        {
            Cat newCat = new Cat();
            newCat.catNo = i;
            if (i == 0)
            {
                newCat.catUnlocked = true;
            }
            UserPrefs.catData.Add(newCat);
        }
        UserPrefs.Save();
    }
}
