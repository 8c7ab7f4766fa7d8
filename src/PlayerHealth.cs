/*
 * Tracks the player's hit points. reduceHealth lowers health and latches isDead once health
 * reaches zero or below. regenerateHealth adds one point at a time.
 */
using UnityEngine;


public class PlayerHealth
{
    private int currentHealth;
    private int totalhealth;
    private bool isDead;

    public PlayerHealth(int totalhealth)
    {
        this.totalhealth = totalhealth;
        this.currentHealth = totalhealth;
        this.isDead = false;
    }

    public int getTotalHealth()
    {
        return totalhealth;
    }
    public int getCurrentHealth()
    {
        return currentHealth;
    }
    public void setCurrentHealth(int health)
    {
        // Leaves isDead unchanged; death status changes only in reduceHealth.
        this.currentHealth = health;
    }
    public void reduceHealth(int healthDecrement)
    {
        // Once health is 0 or below, further damage is ignored, so only the hit that crosses zero
        // can push it negative; for example, 10 minus 25 leaves -15.
        if (currentHealth > 0)
        {
            this.currentHealth -= healthDecrement;
            this.isDead = checkDeathStatus();
        }

    }
    public void regenerateHealth()
    {
        // The cap is Constants.PLAYER_TOTAL_HEALTH, not totalhealth, so it only matches the value
        // Player1 passes in.
        if (this.currentHealth < Constants.PLAYER_TOTAL_HEALTH)
        {
            // Regeneration never clears isDead, even after health rises above zero.
            this.currentHealth += 1;
        }

    }
    public bool getDeathStatus()
    {
        return isDead;
    }

    private bool checkDeathStatus()
    {
        if (currentHealth <= 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
