/*
 * Snapshot of the current upgrade multipliers and prices, read from static fields of
 * NewController, CoinSystem and PlayerUpgrades at construction; the Serializable attribute lets a
 * serializer write its public fields.
 */
using UnityEngine;

[System.Serializable]

public class UpgradesToSave
{
    public float HealthUpgradeToSave;
    public int CoinUpgradeToSave;
    public int DamageUpgradeToSave;

    public int healthpricetosave;
    public int coinpricetosave;
    public int damagepricetosave;

    public UpgradesToSave()
    {
        HealthUpgradeToSave = NewController.HealthMultiplier;
        CoinUpgradeToSave = CoinSystem.CoinMultiplier;
        DamageUpgradeToSave = NewController.DamageMultiplier;

        healthpricetosave = PlayerUpgrades.HealthUpgradePrice;
        coinpricetosave = PlayerUpgrades.CoinUpgradePrice;
        damagepricetosave = PlayerUpgrades.DamageUpgradePrice;
    }
}
