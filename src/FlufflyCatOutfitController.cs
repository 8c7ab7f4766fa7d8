/*
 * Finds the hat, glasses and four shoe attachment points by path in the rig hierarchy, then shows
 * whichever items the global Variables flags enable. Each show or hide call hands one or more of
 * these containers to OutfitManager. OutfitManager picks the child to toggle from the player's
 * saved choice. The lookups must finish before showOutfitOnStart runs, because the OutfitManager
 * routines call Find on the containers directly.
 */
using UnityEngine;

public class FlufflyCatOutfitController : OutfitManager
{
    Transform hatContainer;
    Transform glassesContainer;
    Transform rearLeftShoeContainer;
    Transform rearRightShoeContainer;
    Transform frontLeftShoeContainer;
    Transform frontRightShoeContainer;

    /// <summary>
    /// Paths are relative to this object's transform. If any step is missing, Transform.Find
    /// returns null, and the first later Find on that container throws NullReferenceException.
    /// </summary>
    readonly string hatBody = "Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 Head/Hats";
    readonly string glassesBody = "Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 Head/Glasses";
    /// <summary>
    /// The rear shoes hang under the leg foot bones, and the front shoes under the arm hand bones.
    /// </summary>
    readonly string rearLeftShoeBody = "Bip01/Bip01 Pelvis/Bip01 L Thigh/Bip01 L Calf/Bip01 L HorseLink/Bip01 L Foot/ShoesRL";
    readonly string rearRightShoeBody = "Bip01/Bip01 Pelvis/Bip01 R Thigh/Bip01 R Calf/Bip01 R HorseLink/Bip01 R Foot/ShoesRR";
    readonly string frontLeftShoeBody = "Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 L Clavicle/Bip01 L UpperArm/Bip01 L Forearm/Bip01 L Hand/ShoesFL";
    readonly string fronRightShoeBody = "Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Hand/ShoesFR";

    void Start()
    {
        hatContainer = gameObject.transform.Find(hatBody);
        glassesContainer = gameObject.transform.Find(glassesBody);
        rearLeftShoeContainer = gameObject.transform.Find(rearLeftShoeBody);
        rearRightShoeContainer = gameObject.transform.Find(rearRightShoeBody);
        frontLeftShoeContainer = gameObject.transform.Find(frontLeftShoeBody);
        frontRightShoeContainer = gameObject.transform.Find(fronRightShoeBody);
        
        // Runs after all six lookups, so every container is set before any item is shown.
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

        if (Variables.isShoesOn)
        {
            showShoes();
        }
    }

    public void showHat(int index)
    {
        setHat(hatContainer, index);
    }

    public void hideHat(int preHat)
    {
        // There is no -1 guard here, so preHat must be a valid index into the five hat names.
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

    /// <summary>
    /// No index is passed, because setShoes reads the current player's saved shoe choice itself.
    /// </summary>
    public void showShoes()
    {
        setShoes(rearLeftShoeContainer, rearRightShoeContainer, frontLeftShoeContainer, frontRightShoeContainer);
    }

    public void hideShoes()
    {
        resetShoes(rearLeftShoeContainer, rearRightShoeContainer, frontLeftShoeContainer, frontRightShoeContainer);
    }

    /// <summary>
    /// The `new` modifier hides OutfitManager.meow, so a call made through an OutfitManager
    /// reference still reaches the base version.
    /// </summary>
    public new void meow()
    {
    }
}
