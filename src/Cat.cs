/*
 * Holds one cat's state: its number, which hat, glasses and shoes are equipped, and per-item
 * unlock flags.
 */
using UnityEngine;

public class Cat
{
	public int catNo { get; set; }

	public int currHat { get; set; }

	public int currGlasses { get; set; }

	public int currShoes { get; set; }

	public bool catUnlocked { get; set; }

	public bool[] unlockedHats = new bool[6];

	public bool[] unlockedGlasses = new bool[5];

	public bool[] unlockedShoes = new bool[5];

	public Cat ()
	{
		catNo = 0;
		// Each equipped index starts at -1, before any item is chosen.
		currHat = -1;
		currGlasses = -1;
		currShoes = -1;
		catUnlocked = false;
	}
}
