/*
 * Serializable record of the enemy multipliers and prices. Its constructor copies the current
 * statics, so SaveEnemyUpgrades stores whatever they hold at that moment.
 */
using UnityEngine;

[System.Serializable]
public class EnemyUpgradesToSave
{
    public float EnemyHealthUpgradeToSave;
    public int EnemyDamageUpgradeToSave;
    public int enemyhealthpricetosave;
    public int enemydamagepricetosave;
    public EnemyUpgradesToSave()
    {
        EnemyHealthUpgradeToSave = NewController.EnemyHealthMultiplier;
        EnemyDamageUpgradeToSave = NewController.EnemyDamageMultiplier;
        enemyhealthpricetosave = EnemyUpgrades.EnemyHealthUpgradePrice;
        enemydamagepricetosave = EnemyUpgrades.EnemyDamageUpgradePrice;
    }
}
