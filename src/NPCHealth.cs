/*
 * Counts down an NPC's health and records death once health reaches zero or below.
 */
using UnityEngine;

public class NPCHealth
{
    int totalHealth;
    int currentHealth;
    bool isDead;

    public NPCHealth(int totalHealth)
    {
        this.totalHealth = totalHealth;
        currentHealth = totalHealth;
        isDead = false;
    }

    public int getTotalHealth()
    {
        return totalHealth;
    }

    public int getCurrentHealth()
    {
        return currentHealth;
    }

    public void setCurrentHealth(int health)
    {
        // Does not update isDead. Death is re-evaluated only in reduceHealth.
        currentHealth = health;
    }

    public void reduceHealth(int healthDecrement)
    {
        currentHealth -= healthDecrement;
        // Recomputed on every hit. For example, 4 health takes two hits of 2 to reach 0 and die.
        // Negative damage that lifts health above 0 clears isDead.
        isDead = checkDeathStatus();
    }

    public bool getDeathStatus()
    {
        return isDead;
    }

    bool checkDeathStatus()
    {
        if (currentHealth <= 0) return true;
        return false;
    }
}
