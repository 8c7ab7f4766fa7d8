/*
 * Unity component whose Start, Update and button click handlers all do nothing.
 */
using UnityEngine;

public class AnimalDialogueManager : MonoBehaviour
{
    void Start()
    {

    }
    void Update()
    {

    }
    public void BtnOnClick()
    {
    }
}
