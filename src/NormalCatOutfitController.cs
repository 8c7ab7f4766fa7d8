/*
 * Finds the hat and glasses containers under the rig's head bone at Start, then shows whichever
 * items the global flags enable. The work is done through OutfitManager's routines. This cat has
 * no shoe containers.
 */
using UnityEngine;
using UnityEngine.UI;

public class NormalCatOutfitController : OutfitManager
{
    Transform hatContainer;
    Transform glassesContainer;
    /// <summary>
    /// This rig's bones are named Bip001 and include two spine and two neck joints before the head.
    /// </summary>
    readonly string hatBody = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Neck/Bip001 Neck1/Bip001 Head/Hats";
    readonly string glassesBody = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Neck/Bip001 Neck1/Bip001 Head/Glasses";

    void Start()
    {
        hatContainer = transform.Find(hatBody);
        glassesContainer = transform.Find(glassesBody);
        showOutfitOnStart();
    }
    
    public void showOutfitOnStart()
    {
        if (Variables.isHatOn) {
            showHat(UserPrefs.playerID);
        }
        if (Variables.isGlassesOn)
        {
            showGlasses(UserPrefs.playerID);
        }
    }

    public void showHat(int index)
    {
        setHat(hatContainer, index);
    }

    public void hideHat(int preHat)
    {
        // There is no -1 guard here, so preHat must be a valid hat index.
        resetHat(hatContainer, preHat);
    }

    public void showGlasses(int index)
    {
        setGlasses(glassesContainer, index);
    }

    public void hideGlasses(int preGlasses)
    {
        resetGlasses(glassesContainer, preGlasses);
    }
}
