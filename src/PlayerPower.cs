/*
 * Loads the fire and thunder spell prefabs from Resources when constructed and returns them on
 * request. Player1.SpellAttack instantiates them.
 */
using UnityEngine;

public class PlayerPower
{

    private GameObject fireSpell;
    private GameObject thunderSpell;

    public PlayerPower()
    {
        fireSpell = (GameObject)Resources.Load("Effects/FireBall");
        thunderSpell = (GameObject)Resources.Load("Effects/ThunderBall");
    }
    public GameObject getFireBallSpell()
    {
        return fireSpell;
    }
    public GameObject getThunderSpell()
    {
        return thunderSpell;
    }
}
