/*
 * Lets the player spend coins on health, coin and damage upgrades. Each purchase raises a shared
 * multiplier, steps that upgrade's price, and saves upgrades and then coins. Prices come from the
 * upgrade save file at Start, multipliers are loaded by CoinSystem in the main menu, and labels
 * refresh every frame.
 */
using UnityEngine;
using TMPro;

public class PlayerUpgrades : MonoBehaviour
{
    /// <summary>
    /// Static so the prices survive scene loads; DeliteError sets them back to these starting
    /// values.
    /// </summary>
    public static int HealthUpgradePrice = 250;
    public static int CoinUpgradePrice = 500;
    public static int DamageUpgradePrice = 1000;
    private int CoinsToSave;
    public TextMeshProUGUI HealthPriceText;
    public TextMeshProUGUI CoinPriceText;
    public TextMeshProUGUI DamagePriceText;
    public TextMeshProUGUI HealthLevelText;
    public TextMeshProUGUI CoinLevelText;
    public TextMeshProUGUI DamageLevelText;
    void Start()
    {
        UpgradesToSave UpgradesData = SavingSystem.LoadUpgrades();
        HealthUpgradePrice = UpgradesData.healthpricetosave;
        CoinUpgradePrice = UpgradesData.coinpricetosave;
        DamageUpgradePrice = UpgradesData.damagepricetosave;
    }
    public void HealthUpgrade()
    {
        if (StateNameController.Coins >= HealthUpgradePrice)
        {
            // Health rises by 0.25 per purchase and its price by 250 (250, 500, 750). With 600
            // coins, the first buy leaves 350.
            NewController.HealthMultiplier = NewController.HealthMultiplier + 0.25f;
            StateNameController.Coins = StateNameController.Coins - HealthUpgradePrice;
            HealthUpgradePrice = HealthUpgradePrice + 250;
            // Saved after the new price is set, so the file holds the next price.
            SavingSystem.SaveUpgrades(NewController.HealthMultiplier, CoinSystem.CoinMultiplier, NewController.DamageMultiplier, HealthUpgradePrice, CoinUpgradePrice, DamageUpgradePrice);
            
            CoinsToSave = StateNameController.Coins;
            // Coins are saved after the price has been subtracted.
            SavingSystem.SavePlayer(CoinsToSave);
        }
    }
    public void CoinUpgrade()
    {
        if (StateNameController.Coins >= CoinUpgradePrice)
        {
            // The coin multiplier rises by 1 and its price by 500: 500, 1000, 1500.
            CoinSystem.CoinMultiplier++;
            StateNameController.Coins = StateNameController.Coins - CoinUpgradePrice;
            CoinUpgradePrice = CoinUpgradePrice + 500;
            SavingSystem.SaveUpgrades(NewController.HealthMultiplier, CoinSystem.CoinMultiplier, NewController.DamageMultiplier, HealthUpgradePrice, CoinUpgradePrice, DamageUpgradePrice);

            CoinsToSave = StateNameController.Coins;
            SavingSystem.SavePlayer(CoinsToSave);
        }
    }
    public void DamageUpgrade()
    {
        if (StateNameController.Coins >= DamageUpgradePrice)
        {
            // The damage multiplier rises by 1 and its price by 1000: 1000, 2000, 3000.
            NewController.DamageMultiplier++;
            StateNameController.Coins = StateNameController.Coins - DamageUpgradePrice;
            DamageUpgradePrice = DamageUpgradePrice + 1000;
            SavingSystem.SaveUpgrades(NewController.HealthMultiplier, CoinSystem.CoinMultiplier, NewController.DamageMultiplier, HealthUpgradePrice, CoinUpgradePrice, DamageUpgradePrice);

            CoinsToSave = StateNameController.Coins;
            SavingSystem.SavePlayer(CoinsToSave);
        }
    }
    void Update()
    {
        HealthPriceText.text = "Price: " + HealthUpgradePrice.ToString();
        CoinPriceText.text = "Price: " + CoinUpgradePrice.ToString();
        DamagePriceText.text = "Price: " + DamageUpgradePrice.ToString();
        // Level shows the raw multiplier, so health reads 1.25 after one purchase while coin and
        // damage read whole numbers.
        HealthLevelText.text = "Level: " + NewController.HealthMultiplier.ToString();
        CoinLevelText.text = "Level: " + CoinSystem.CoinMultiplier.ToString();
        DamageLevelText.text = "Level: " + NewController.DamageMultiplier.ToString();

    }
}
