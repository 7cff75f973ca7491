/*
 * Lets the player spend coins to raise the enemy health and damage multipliers. Each purchase also
 * raises the coin multiplier and that upgrade's price, then saves enemy upgrades, player upgrades
 * and coins. Prices come from the enemy save file at Start, and labels refresh every frame.
 */
using UnityEngine;
using TMPro;

public class EnemyUpgrades : MonoBehaviour
{
    /// <summary>
    /// Static so the price outlives this component and can be read by EnemyUpgradesToSave when
    /// saving.
    /// </summary>
    public static int EnemyHealthUpgradePrice = 250;
    public static int EnemyDamageUpgradePrice = 1000;
    private int CoinsToSave;
    public TextMeshProUGUI EnemyHealthPriceText;
    public TextMeshProUGUI EnemyDamagePriceText;
    public TextMeshProUGUI EnemyHealthLevelText;
    public TextMeshProUGUI EnemyDamageLevelText;
    void Start()
    {
        EnemyUpgradesToSave EnemyUpgradesData = SavingSystem.LoadEnemyUpgrades();
        EnemyHealthUpgradePrice = EnemyUpgradesData.enemyhealthpricetosave;
        EnemyDamageUpgradePrice = EnemyUpgradesData.enemydamagepricetosave;
    }
    public void EnemyHealthUpgrade()
    {
        if (StateNameController.Coins >= EnemyHealthUpgradePrice)
        {
            // Example: with 300 coins and price 250, the multiplier goes from 1 to 1.25, coins
            // drop to 50 and the next price is 500.
            NewController.EnemyHealthMultiplier = NewController.EnemyHealthMultiplier + 0.25f;
            StateNameController.Coins = StateNameController.Coins - EnemyHealthUpgradePrice;
            EnemyHealthUpgradePrice = EnemyHealthUpgradePrice + 250;
            // Saved after the price update, because EnemyUpgradesToSave copies the statics when it
            // is constructed.
            SavingSystem.SaveEnemyUpgrades(NewController.EnemyHealthMultiplier, NewController.EnemyDamageMultiplier, EnemyHealthUpgradePrice, EnemyDamageUpgradePrice);
            // The coin multiplier rises by 1 with each enemy upgrade and is stored with the player
            // upgrades.
            CoinSystem.CoinMultiplier = CoinSystem.CoinMultiplier + 1;
            SavingSystem.SaveUpgrades(NewController.HealthMultiplier, CoinSystem.CoinMultiplier, NewController.DamageMultiplier, PlayerUpgrades.HealthUpgradePrice, PlayerUpgrades.CoinUpgradePrice, PlayerUpgrades.DamageUpgradePrice);

            CoinsToSave = StateNameController.Coins;
            // Coins are saved last, after the price has been subtracted.
            SavingSystem.SavePlayer(CoinsToSave);
        }
    }
    public void EnemyDamageUpgrade()
    {
        if (StateNameController.Coins >= EnemyDamageUpgradePrice)
        {
            NewController.EnemyDamageMultiplier = NewController.EnemyDamageMultiplier + 1;
            StateNameController.Coins = StateNameController.Coins - EnemyDamageUpgradePrice;
            // Damage prices step by 1000: 1000, 2000, 3000.
            EnemyDamageUpgradePrice = EnemyDamageUpgradePrice + 1000;
            SavingSystem.SaveEnemyUpgrades(NewController.EnemyHealthMultiplier, NewController.EnemyDamageMultiplier, EnemyHealthUpgradePrice, EnemyDamageUpgradePrice);
            CoinSystem.CoinMultiplier = CoinSystem.CoinMultiplier + 1;
            SavingSystem.SaveUpgrades(NewController.HealthMultiplier, CoinSystem.CoinMultiplier, NewController.DamageMultiplier, PlayerUpgrades.HealthUpgradePrice, PlayerUpgrades.CoinUpgradePrice, PlayerUpgrades.DamageUpgradePrice);

            CoinsToSave = StateNameController.Coins;
            SavingSystem.SavePlayer(CoinsToSave);
        }
    }
    void Update()
    {
        EnemyHealthPriceText.text = "Price: " + EnemyHealthUpgradePrice.ToString();
        EnemyDamagePriceText.text = "Price: " + EnemyDamageUpgradePrice.ToString();
        // Level shows the raw multiplier, so health reads 1.25 after one purchase.
        EnemyHealthLevelText.text = "Level: " + NewController.EnemyHealthMultiplier.ToString();
        EnemyDamageLevelText.text = "Level: " + NewController.EnemyDamageMultiplier.ToString();
    }
}
