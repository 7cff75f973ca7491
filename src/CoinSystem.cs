/*
 * Grants end-of-battle coins and keeps the menu coin label current. In the main menu it also loads
 * saved coins and upgrade levels into the shared statics. It saves before quitting.
 */
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class CoinSystem : MonoBehaviour
{
    public bool MainMenuScene;
    /// <summary>
    /// Static so the loaded coin upgrade level survives scene loads; it scales both end-of-battle
    /// rewards below.
    /// </summary>
    public static int CoinMultiplier = 1;
    private int CoinsToSave;
    private int coinstoadd;
    public TextMeshProUGUI CoinsText;
    public void OnGoBack()
    {
        // The reward is 5 to 14 times the multiplier, so a multiplier of 3 gives 15 to 42 coins.
        coinstoadd = Random.Range(5, 15) * CoinMultiplier;
        StateNameController.Coins = StateNameController.Coins + coinstoadd;
        CoinsToSave = StateNameController.Coins;
        SavingSystem.SavePlayer(CoinsToSave);
        // Both HPs are reset to 100 because NewController.Start multiplies them by the health
        // multipliers. Without the reset, the next battle would scale leftover HP.
        NewController.PlayerHPnew = 100;
        NewController.EnemyHPnew = 100;
        SceneManager.LoadScene(0);
    }
    public void OnReturnPlay()
    {
        coinstoadd = Random.Range(5, 15) * CoinMultiplier;
        StateNameController.Coins = StateNameController.Coins + coinstoadd;
        CoinsToSave = StateNameController.Coins;
        SavingSystem.SavePlayer(CoinsToSave);
        NewController.PlayerHPnew = 100;
        NewController.EnemyHPnew = 100;
        SceneManager.LoadScene(8);
    }
    void Start()
    {
        if (MainMenuScene == true) 
        {
            // Runs only in the main menu. It copies saved coins, player upgrades and enemy
            // upgrades into the statics that other scripts read.
            StateNameController.Coins = SavingSystem.LoadPlayer().CoinsToSave;

            UpgradesToSave UpgradesData = SavingSystem.LoadUpgrades();
            NewController.HealthMultiplier = UpgradesData.HealthUpgradeToSave;
            CoinMultiplier = UpgradesData.CoinUpgradeToSave;
            NewController.DamageMultiplier = UpgradesData.DamageUpgradeToSave;

            EnemyUpgradesToSave EnemyUpgradesData = SavingSystem.LoadEnemyUpgrades();
            NewController.EnemyHealthMultiplier = EnemyUpgradesData.EnemyHealthUpgradeToSave;
            NewController.EnemyDamageMultiplier = EnemyUpgradesData.EnemyDamageUpgradeToSave;
        }
    }
    public void OnQuitButtonClick()
    {
        CoinsToSave = StateNameController.Coins;
        SavingSystem.SavePlayer(CoinsToSave);
        Application.Quit();
    }
    void Update()
    {
        if (MainMenuScene == true)
        {
            CoinsText.text = StateNameController.Coins.ToString();
        }
    }
}
