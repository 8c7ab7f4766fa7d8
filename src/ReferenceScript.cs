/*
 * Holds sprites assigned in the inspector, looks them up by name, and can destroy the object
 * tagged MainMenu.
 */
using UnityEngine;
using System;

public class ReferenceScript: MonoBehaviour {
    public Sprite[] sprites;

    void DestroyMainMenu() {
        Destroy(GameObject.FindWithTag("MainMenu"));
    }

    //根据传入的sprite名字找相对应的sprite
    internal Sprite GetSprite(string name) {
        // Linear scan where the first exact, case-sensitive match wins; returns null when no
        // sprite matches or the array is empty.
        for (int i = 0; i < sprites.Length; i++)
        {
            if (sprites[i].name.Equals(name))
            {
                return sprites[i];
            }
        }
        return null;
    }
}
