using System.IO;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The jobs of the game.
/// </summary>
public class GameTests
{
    StringWriter screen = new StringWriter();

    public GameTests()
    {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        System.Console.SetOut(screen);
    }

    [Fact]
    public void SavesAreWrittenAndReadBack()
    {
        Assert.Null(SavingSystem.LoadPlayer());
        Assert.Null(SavingSystem.LoadUpgrades());
        Assert.Null(SavingSystem.LoadEnemyUpgrades());
        StateNameController.Coins = 123;
        NewController.HealthMultiplier = 1.75f;
        CoinSystem.CoinMultiplier = 4;
        NewController.DamageMultiplier = 3;
        PlayerUpgrades.HealthUpgradePrice = 1000;
        PlayerUpgrades.CoinUpgradePrice = 2000;
        PlayerUpgrades.DamageUpgradePrice = 3000;
        NewController.EnemyHealthMultiplier = 1.5f;
        NewController.EnemyDamageMultiplier = 2;
        EnemyUpgrades.EnemyHealthUpgradePrice = 750;
        EnemyUpgrades.EnemyDamageUpgradePrice = 2000;
        SavingSystem.SavePlayer(0);
        SavingSystem.SaveUpgrades(0, 0, 0, 0, 0, 0);
        SavingSystem.SaveEnemyUpgrades(0, 0, 0, 0);

        Assert.Equal(3, Directory.GetFiles(Application.persistentDataPath, "*.patattacksaveing").Length);
        Assert.Equal(123, SavingSystem.LoadPlayer().CoinsToSave);
        UpgradesToSave upgrades = SavingSystem.LoadUpgrades();
        Assert.Equal((1.75f, 4, 3), (upgrades.HealthUpgradeToSave, upgrades.CoinUpgradeToSave, upgrades.DamageUpgradeToSave));
        Assert.Equal((1000, 2000, 3000), (upgrades.healthpricetosave, upgrades.coinpricetosave, upgrades.damagepricetosave));
        EnemyUpgradesToSave enemy = SavingSystem.LoadEnemyUpgrades();
        Assert.Equal((1.5f, 2), (enemy.EnemyHealthUpgradeToSave, enemy.EnemyDamageUpgradeToSave));
        Assert.Equal((750, 2000), (enemy.enemyhealthpricetosave, enemy.enemydamagepricetosave));
    }
}
