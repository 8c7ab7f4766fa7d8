/*
 * Shows the cat's hat, glasses and hair texture when the object starts, by passing this object's
 * containers to the shared OutfitManager routines. The three containers are public fields assigned
 * outside this code, and the four shoe containers are never assigned here. On an object named
 * "MainMenuMermaid", each item is shown only when its unlock entry in the player's cat data is
 * true. On any other object, all three are shown without a check.
 */
using UnityEngine;
using UnityEngine.UI;

public class CuteCatOutfitController : OutfitManager
{
    public Transform hatContainer;
    public Transform glassesContainer;
    public Transform hairContainer;
    private Transform rearLeftShoeContainer;
    private Transform rearRightShoeContainer;
    private Transform frontLeftShoeContainer;
    private Transform frontRightShoeContainer;

    void Start()
    {
        showOutfitOnStart();        
    }

    public void showOutfitOnStart()
    {
        if(this.name == "MainMenuMermaid")
        {
            if(UserPrefs.catData[UserPrefs.playerID].unlockedHats[UserPrefs.playerID] == true)
                showHat(UserPrefs.playerID);
        }
        else
            showHat(UserPrefs.playerID);

        if (this.name == "MainMenuMermaid")
        {
            if (UserPrefs.catData[UserPrefs.playerID].unlockedGlasses[UserPrefs.playerID] == true)                
                showGlasses(UserPrefs.playerID);
        }
        else
            showGlasses(UserPrefs.playerID);


        if (this.name == "MainMenuMermaid")
        {
            if (UserPrefs.catData[UserPrefs.playerID].unlockedShoes[UserPrefs.playerID] == true)
                showHair(UserPrefs.playerID);
        }
        else
            showHair(UserPrefs.playerID);
    }

    public void hideOutfit(int index)
    {
        // Hides every hat and glasses child, sets the given cat's shoe index to -1, then reapplies
        // the hair texture for that index.
        hideOutfit(index, hatContainer, glassesContainer, hairContainer);
    }

    public void showHat(int index)
    {
        setHat(hatContainer, index);
    }

    public void hideHat(int preHat)
    {
        // -1 means there was no previous hat. Without this return, resetHat would index hatArray
        // with -1 and throw.
        if (preHat == -1) return;
        resetHat(hatContainer, preHat);
    }

    public void showHair(int index)
    {
        setHair(hairContainer, index);
    }

    public void showGlasses(int index)
    {
        setGlasses(glassesContainer, index);
    }

    public void hideGlasses(int preGlasses)
    {
        // Same -1 guard as hideHat, because resetGlasses indexes glassesArray directly with
        // preGlasses.
        if (preGlasses == -1) return;
        resetGlasses(glassesContainer, preGlasses);
    }

    /// <summary>
    /// Both shoe methods are empty on this cat, so shoes are neither shown nor hidden here.
    /// </summary>
    public void showShoes()
    {
    }

    public void hideShoes()
    {
        
    }
}
