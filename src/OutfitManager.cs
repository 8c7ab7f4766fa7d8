/*
 * Base for the outfit controllers. It maps saved item indices in UserPrefs.catData to named
 * children of containers that subclasses supply, and turns those children's MeshRenderers on or
 * off. An index of -1 means nothing is chosen. The last items touched are kept in the current*
 * fields, which hideOutfitNormal relies on.
 */
using UnityEngine;

public class OutfitManager : MonoBehaviour
{
    protected Transform currentHat;
    protected Transform currentGlasses;
    protected Transform currentRLShoe;
    protected Transform currentRRShoe;
    protected Transform currentFLShoe; 
    protected Transform currentFRShoe;

    /// <summary>
    /// Each category has five names, and the saved index picks one; for example, currHat 2 selects
    /// "Hat3". A total in Variables above 5 would let index 5 pass the range check and throw here.
    /// </summary>
    readonly string[] hatArray = { "Hat1", "Hat2", "Hat3", "Hat4", "Hat5"};
    readonly string[] glassesArray = { "Glasses1", "Glasses2", "Glasses3", "Glasses4", "Glasses5"};
    readonly string[] shoesRLArray = { "CanvasRL", "CloneRL", "LeatherRL", "MozaRL", "SantaRL"};
    readonly string[] shoesRRArray = { "CanvasRR", "CloneRR", "LeatherRR", "MozaRR", "SantaRR"};
    readonly string[] shoesFLArray = { "CanvasFL", "CloneFL", "LeatherFL", "MozaFL", "SantaFL"};
    readonly string[] shoesFRArray = { "CanvasFR", "CloneFR", "LeatherFR", "MozaFR", "SantaFR"};

    public void setHat(Transform hatContainer, int indexOfPlayer)
    {
        // The range check reads playerID's data, but the lookup uses indexOfPlayer. Every
        // controller shown passes UserPrefs.playerID, so both read the same entry.
        if (UserPrefs.catData[UserPrefs.playerID].currHat > -1 && UserPrefs.catData[UserPrefs.playerID].currHat < Variables.totalHats)
        {
            currentHat = hatContainer.Find(hatArray[UserPrefs.catData[indexOfPlayer].currHat]);
            // If the named child is missing, Find returns null and GetComponent throws.
            currentHat.GetComponent<MeshRenderer>().enabled = true;
        }
    }

    public void resetHat(Transform hatContainer, int preHat)
    {
        // The lower bound is -2, so a current value of -1 still passes. The hat that is hidden
        // comes from preHat, not from currHat.
        if (UserPrefs.catData[UserPrefs.playerID].currHat > -2 && UserPrefs.catData[UserPrefs.playerID].currHat < Variables.totalHats)
        {
            currentHat = hatContainer.Find(hatArray[preHat]);
            currentHat.GetComponent<MeshRenderer>().enabled = false;
        }
    }

    public void setGlasses(Transform glassesContainer, int indexOfPlayer)
    {
        if (UserPrefs.catData[UserPrefs.playerID].currGlasses > -1 && UserPrefs.catData[UserPrefs.playerID].currGlasses < Variables.totalGlasses)
        {
            currentGlasses = glassesContainer.Find(glassesArray[UserPrefs.catData[indexOfPlayer].currGlasses]);
            // Glasses 0 keep their renderer on the item itself, while the other glasses have
            // renderers on each child.
            if (UserPrefs.catData[indexOfPlayer].currGlasses != 0)
            {
                for (int i = 0; i < currentGlasses.childCount; i++)
                {
                    currentGlasses.GetChild(i).GetComponent<MeshRenderer>().enabled = true;
                }
            }
            else
            {
                currentGlasses.GetComponent<MeshRenderer>().enabled = true;
            }
        }
    }

    public void resetGlasses(Transform glassesContainer, int preGlasses)
    {
        if (UserPrefs.catData[UserPrefs.playerID].currGlasses > -2 && UserPrefs.catData[UserPrefs.playerID].currGlasses < Variables.totalGlasses)
        {
            currentGlasses = glassesContainer.Find(glassesArray[preGlasses]);
            // Uses the same split as setGlasses, chosen by preGlasses rather than the saved index.
            if (preGlasses != 0)
            {
                for (int i = 0; i < currentGlasses.childCount; i++)
                {
                    currentGlasses.GetChild(i).GetComponent<MeshRenderer>().enabled = false;
                }
            }
            else
            {
                currentGlasses.GetComponent<MeshRenderer>().enabled = false;
            }
        }
    }

    public void setHair(Transform hairContainer, int index)
    {
        // The check reads currShoes, and any value from -1 up to below totalShoes lets the hair
        // texture be applied.
        if (UserPrefs.catData[UserPrefs.playerID].currShoes > -2 && UserPrefs.catData[UserPrefs.playerID].currShoes < Variables.totalShoes)
        {
            hairContainer.GetComponent<HairTextureHandler>().setHairTexture(index);
        }
    }

    public void setShoes(Transform rearLeftShoeContainer, Transform rearRightShoeContainer, Transform frontLeftShoeContainer, Transform frontRightShoeContainer)
    {
        // One saved index picks the matching child under all four foot containers. For example,
        // currShoes 3 selects MozaRL, MozaRR, MozaFL and MozaFR.
        if (UserPrefs.catData[UserPrefs.playerID].currShoes > -1 && UserPrefs.catData[UserPrefs.playerID].currShoes < Variables.totalShoes)
        {
            currentRLShoe = rearLeftShoeContainer.Find(shoesRLArray[UserPrefs.catData[UserPrefs.playerID].currShoes]);
            currentRRShoe = rearRightShoeContainer.Find(shoesRRArray[UserPrefs.catData[UserPrefs.playerID].currShoes]);
            currentFLShoe = frontLeftShoeContainer.Find(shoesFLArray[UserPrefs.catData[UserPrefs.playerID].currShoes]);
            currentFRShoe = frontRightShoeContainer.Find(shoesFRArray[UserPrefs.catData[UserPrefs.playerID].currShoes]);
            currentRLShoe.GetComponent<MeshRenderer>().enabled = true;
            currentRRShoe.GetComponent<MeshRenderer>().enabled = true;
            currentFLShoe.GetComponent<MeshRenderer>().enabled = true;
            currentFRShoe.GetComponent<MeshRenderer>().enabled = true;
        }
    }

    public void resetShoes(Transform rearLeftShoeContainer, Transform rearRightShoeContainer, Transform frontLeftShoeContainer, Transform frontRightShoeContainer)
    {
        // Hides the shoes named by the current saved index, so it must run before currShoes
        // changes.
        if (UserPrefs.catData[UserPrefs.playerID].currShoes > -1 && UserPrefs.catData[UserPrefs.playerID].currShoes < Variables.totalShoes)
        {
            currentRLShoe = rearLeftShoeContainer.Find(shoesRLArray[UserPrefs.catData[UserPrefs.playerID].currShoes]);
            currentRRShoe = rearRightShoeContainer.Find(shoesRRArray[UserPrefs.catData[UserPrefs.playerID].currShoes]);
            currentFLShoe = frontLeftShoeContainer.Find(shoesFLArray[UserPrefs.catData[UserPrefs.playerID].currShoes]);
            currentFRShoe = frontRightShoeContainer.Find(shoesFRArray[UserPrefs.catData[UserPrefs.playerID].currShoes]);
            currentRLShoe.GetComponent<MeshRenderer>().enabled = false;
            currentRRShoe.GetComponent<MeshRenderer>().enabled = false;
            currentFLShoe.GetComponent<MeshRenderer>().enabled = false;
            currentFRShoe.GetComponent<MeshRenderer>().enabled = false;
        }
    }

    public void resetOutfit()
    {
        // Clears only the saved choices. Renderers that are already visible stay on until they are
        // hidden.
        UserPrefs.catData[UserPrefs.playerID].currHat = -1;
        UserPrefs.catData[UserPrefs.playerID].currGlasses = -1;
        UserPrefs.catData[UserPrefs.playerID].currShoes = -1;
    }

    public void hideOutfit(int index, Transform hatContainer, Transform glassesContainer, Transform hairContainer)
    {
        // hatArray's length bounds both lookups, so the glasses array must have at least as many
        // names. Missing children are skipped by the null checks.
        for (int i = 0; i < hatArray.Length; i++)
        {
            currentHat = hatContainer.Find(hatArray[i]);
            currentGlasses = glassesContainer.Find(glassesArray[i]);

            if (currentHat != null) currentHat.GetComponent<MeshRenderer>().enabled = false;
            if (currentGlasses != null)
            {
                if (i != 0)
                {
                    for (int j = 0; j < currentGlasses.childCount; j++)
                    {
                        currentGlasses.GetChild(j).GetComponent<MeshRenderer>().enabled = false;
                    }
                }
                else
                {
                    currentGlasses.GetComponent<MeshRenderer>().enabled = false;
                }
            }
        }

        // The shoe index is cleared before the hair texture is reapplied for this index.
        UserPrefs.catData[index].currShoes = -1;
        hairContainer.GetComponent<HairTextureHandler>().setHairTexture(index);
    }

    public void hideOutfitNormal()
    {
        // The glasses' renderers sit on the container (index 0) or on its children (the others).
        if (currentHat != null) currentHat.GetComponent<MeshRenderer>().enabled = false;
        // GetComponentsInChildren also returns the container's own renderer, so one call hides
        // either layout. Only the last glasses touched are hidden.
        if (currentGlasses != null) foreach (MeshRenderer r in currentGlasses.GetComponentsInChildren<MeshRenderer>()) r.enabled = false;
    }

    /// <summary>
    /// This method is not virtual, so FlufflyCatOutfitController's `new` meow hides it instead of
    /// overriding it.
    /// </summary>
    public void meow()
    {
    }
}
