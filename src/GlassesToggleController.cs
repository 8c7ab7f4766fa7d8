/*
 * Applies one glasses choice to every menu character. Start caches the characters and the back
 * button's handler. A toggle click writes the choice into every cat's saved data, hides the old
 * glasses model, shows the new one, refreshes the buy labels, marks glasses as on and saves.
 */
using UnityEngine;

/// <summary>
/// Outfit toggle on the selection menu. It needs "MenuPlayers", whose first Variables.totalCats
/// children are the characters, and a "btn_Back" holding SelectionMenuHandler.
/// </summary>
public class GlassesToggleController : MonoBehaviour
{

    private GameObject[] cats;
    private SelectionMenuHandler handler;
    private int preGlasses = -1;
    private void Start()
    {
        GameObject allCats = GameObject.Find("MenuPlayers");
        cats = new GameObject[Variables.totalCats];
        handler = GameObject.Find("btn_Back").GetComponent<SelectionMenuHandler>();

        for (int i = 0; i < Variables.totalCats; i++)
        {
            cats[i] = allCats.transform.GetChild(i).gameObject;
            // The loop overwrites preGlasses on each pass, so after Start it holds the last cat's
            // value.
            preGlasses = UserPrefs.catData[i].currGlasses;
        }

        handler.updateRope();

    }

    void Update()
    {

    }

    public void onToggleClicked(int currGlasses)
    {
        // Read before the loop overwrites currGlasses, so it still holds the old choice; that one
        // index is hidden on every character.
        preGlasses = UserPrefs.catData[UserPrefs.playerID].currGlasses;
        for (int i = 0; i < Variables.totalCats; i++)
        {
            UserPrefs.catData[i].currGlasses = currGlasses;
            cats[i].GetComponent<CuteCatOutfitController>().hideGlasses(preGlasses);
            // showGlasses receives the cat index i, not the glasses number; catData[i] already
            // holds the new value by this point.
            cats[i].GetComponent<CuteCatOutfitController>().showGlasses(i);
        }
        handler.UpdateBuyLabels();
        if (!Variables.isGlassesOn)
        {
            Variables.isGlassesOn = true;
        }
        UserPrefs.Save();
    }
}
