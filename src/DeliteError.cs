/*
 * Each frame, checks the OpenedOnce preference, which reads 0 when unset or after a delete. When
 * it is 0, coins, upgrade prices and multipliers go back to their starting values and all three
 * save files are written.
 */
using UnityEngine;

public class DeliteError : MonoBehaviour
{
    private int CoinsToSave;
    void Update()
    {
        if (PlayerPrefs.GetInt("OpenedOnce") == 0)
        {
            StateNameController.Coins = 0;
            CoinsToSave = StateNameController.Coins;
            // SavePlayer builds its record from StateNameController.Coins, so Coins is zeroed
            // before the call.
            SavingSystem.SavePlayer(CoinsToSave);
            //save new prices
            PlayerUpgrades.HealthUpgradePrice = 250;
            PlayerUpgrades.CoinUpgradePrice = 500;
            PlayerUpgrades.DamageUpgradePrice = 1000;
            //upgrades
            NewController.HealthMultiplier = 1;
            CoinSystem.CoinMultiplier = 1;
            NewController.DamageMultiplier = 1;
            SavingSystem.SaveUpgrades(NewController.HealthMultiplier, CoinSystem.CoinMultiplier, NewController.DamageMultiplier, PlayerUpgrades.HealthUpgradePrice, PlayerUpgrades.CoinUpgradePrice, PlayerUpgrades.DamageUpgradePrice);
            NewController.EnemyHealthMultiplier = 1;
            NewController.EnemyDamageMultiplier = 1;
            EnemyUpgrades.EnemyHealthUpgradePrice = 250;
            EnemyUpgrades.EnemyDamageUpgradePrice = 1000;
            SavingSystem.SaveEnemyUpgrades(NewController.EnemyHealthMultiplier, NewController.EnemyDamageMultiplier, EnemyUpgrades.EnemyHealthUpgradePrice, EnemyUpgrades.EnemyDamageUpgradePrice);
            // Setting the flag to 1 makes the reset run once per delete or first launch.
            PlayerPrefs.SetInt("OpenedOnce", 1);
        }
    }
}
