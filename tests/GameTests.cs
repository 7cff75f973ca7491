/*
 * Drives the whole game through the console host as a user would. Each test launches scene 0,
 * clicks buttons by name with Host.Type, runs frames with Host.Frame, and reads texts, active
 * objects and save files. The constructor points the local data folder at a fresh temporary
 * directory, so PlayerPrefs and the saves start empty in every test, and it captures the console
 * so a test can read what the host printed. A scene load takes effect at the end of a frame and
 * the new scripts start in the frame after, which is why every launch and click is followed by
 * frames.
 */
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The jobs of the game, through Scenes, the host's frames and clicks by button name.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Everything the host and Debug print collects here, from the constructor's SetOut on.
    /// </summary>
    StringWriter screen = new StringWriter();

    public GameTests()
    {
        // On Linux, .NET takes the local application data folder from XDG_DATA_HOME, so
        // persistentDataPath, PlayerPrefs and the save files all land in a new, empty directory
        // for this test.
        System.Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory().FullName);
        // The HP statics outlive a test, and a test may leave one at 0, which a match treats as a
        // finished game, so both are set back to 100.
        NewController.PlayerHPnew = 100;
        NewController.EnemyHPnew = 100;
        System.Console.SetOut(screen);
    }

    /// <summary>
    /// Starts the host as a user does, after a first start when the data folder is new: the old
    /// scene's objects stop, scene 0 loads and runs.
    /// </summary>
    static void Launch(bool tutorialFinished)
    {
        // Launch(false) writes no flag; it relies on the fresh data folder, where GetInt returns
        // 0.
        if (tutorialFinished)
        {
            PlayerPrefs.SetInt("TutorialFinished", 1);
        }
        // Deactivating the previous scene's objects keeps their scripts from updating in the frame
        // before the load, and RunFrame drops their coroutines; the load then clears them.
        foreach (GameObject gameObject in Object.FindObjectsOfType<GameObject>())
        {
            gameObject.SetActive(false);
        }
        Host.Start();
        // Three frames leave room for scene 0 to load, for its scripts to start, and for a scene
        // they send on to, such as the tutorial, to load.
        Frames(3, 0.1f);
    }

    static void Frames(int count, float seconds)
    {
        for (int i = 0; i < count; i++)
        {
            // Each frame advances PlayerLoop's clock by the given seconds, so WaitForSeconds in
            // coroutines counts this simulated time and not real time.
            Host.Frame(seconds);
        }
    }

    static void Click(string name)
    {
        // The handler runs at once inside Type. A scene load it asks for happens at the end of the
        // first frame, and the new scene's Start calls run in the second.
        Host.Type(name);
        Frames(2, 0.1f);
    }

    static int Scene()
    {
        return SceneManager.GetActiveScene().buildIndex;
    }

    static bool Active(string name)
    {
        // True only for an object that is active in hierarchy, so a child of a hidden panel counts
        // as absent.
        return Object.FindObjectsOfType<GameObject>().Any(o => o.name == name);
    }

    static string Text(string name)
    {
        // Single makes the test fail when no active text, or more than one, has that name.
        return Object.FindObjectsOfType<TextMeshProUGUI>().Single(t => t.gameObject.name == name).text;
    }

    static int Count(string card)
    {
        // Count texts read "Count: N"; for example, "Count: 2" gives 2, and any other format
        // throws.
        return int.Parse(Text(card + "s").Replace("Count: ", ""));
    }

    static int Hand()
    {
        return Count("Wolf") + Count("Bear") + Count("Fish");
    }

    static GameObject[] Spawned()
    {
        // Only active objects are searched, so the prefab originals under the inactive Prefabs
        // object are left out and only clones count.
        return Object.FindObjectsOfType<PrefabScript>().Select(p => p.gameObject).ToArray();
    }

    /// <summary>
    /// Also a restart after the first launch: the flag stands, so the saves are kept.
    /// </summary>
    [Fact]
    public void StartLoadsTheSavesAndShowsTheCoins()
    {
        // With the flag already set, the launch is not a first start, so the saves are loaded
        // instead of reset.
        PlayerPrefs.SetInt("OpenedOnce", 1);
        StateNameController.Coins = 42;
        NewController.HealthMultiplier = 1.5f;
        CoinSystem.CoinMultiplier = 2;
        NewController.EnemyDamageMultiplier = 3;
        // The save calls store the current statics, as SavesAreWrittenAndReadBack shows. The
        // statics are therefore set before saving and zeroed after, so that only a load can bring
        // back the saved values.
        SavingSystem.SavePlayer(0);
        SavingSystem.SaveUpgrades(0, 0, 0, 0, 0, 0);
        SavingSystem.SaveEnemyUpgrades(0, 0, 0, 0);
        StateNameController.Coins = 0;
        NewController.HealthMultiplier = 1;
        CoinSystem.CoinMultiplier = 1;
        NewController.EnemyDamageMultiplier = 1;

        Launch(true);

        Assert.Equal(0, Scene());
        Assert.Equal("42", Text("Coins"));
        Assert.Equal((1.5f, 2, 3), (NewController.HealthMultiplier, CoinSystem.CoinMultiplier, NewController.EnemyDamageMultiplier));
    }

    [Fact]
    public void FirstLaunchResetsWritesTheSavesAndSetsTheFlag()
    {
        // Non-default statics with no flag set show that a first launch overwrites them with the
        // starting values and writes those to the saves.
        StateNameController.Coins = 99;
        PlayerUpgrades.CoinUpgradePrice = 1500;
        NewController.DamageMultiplier = 3;
        NewController.EnemyHealthMultiplier = 2;
        EnemyUpgrades.EnemyHealthUpgradePrice = 750;
        EnemyUpgrades.EnemyDamageUpgradePrice = 3000;

        Launch(true);

        Assert.Equal(1, PlayerPrefs.GetInt("OpenedOnce"));
        Assert.Equal("0", Text("Coins"));
        Assert.Equal(0, SavingSystem.LoadPlayer().CoinsToSave);
        UpgradesToSave upgrades = SavingSystem.LoadUpgrades();
        // The starting values are coin price 500, damage level 1, enemy health level 1, enemy
        // health price 250 and enemy damage price 1000.
        Assert.Equal((500, 1), (upgrades.coinpricetosave, upgrades.DamageUpgradeToSave));
        EnemyUpgradesToSave enemy = SavingSystem.LoadEnemyUpgrades();
        Assert.Equal((1f, 250, 1000), (enemy.EnemyHealthUpgradeToSave, enemy.enemyhealthpricetosave, enemy.enemydamagepricetosave));
    }

    [Fact]
    public void MainMenuSendsToTheTutorialUntilItIsFinished()
    {
        // With no tutorial flag, the main menu sends straight on to the tutorial within the
        // launch's frames.
        Launch(false);
        Assert.Equal(1, Scene());

        Launch(true);
        Assert.Equal(0, Scene());
        Click("Play");
        Assert.Equal(8, Scene());

        Launch(true);
        // RepeatTutorial sits in the options panel, so Options must be clicked first.
        Click("Options");
        Click("RepeatTutorial");
        Assert.Equal(0, PlayerPrefs.GetInt("TutorialFinished"));
        Assert.Equal(1, Scene());
    }

    [Fact]
    public void TutorialPlaysTheIntroTheScriptedCardsAndFreePlay()
    {
        // The intro runs on simulated seconds from the launch on: ten seconds later Arrow2 has
        // replaced Arrow1, and the Fish button is still hidden at sixteen seconds but shown by
        // eighteen, when the image and arrows are gone.
        Launch(false);
        Assert.True(Active("ExplainImage") && Active("Arrow1") && !Active("Arrow2") && !Active("Fish"));
        Frames(10, 1);
        Assert.True(Active("Arrow2") && !Active("Arrow1"));
        Frames(6, 1);
        Assert.False(Active("Fish"));
        Frames(2, 1);
        Assert.True(Active("Fish") && !Active("ExplainImage") && !Active("Arrow2") && !Active("Bear"));

        // The scripted cards come in the order Fish, Bear, Wolf. After each one, the dialogue
        // names the card to play next.
        Click("Fish");
        Assert.Contains("Bärenkarte", Text("Dialogue"));
        // After the first EndTurn the enemy has played a fish and the player has taken damage. A
        // second EndTurn with no card played leaves the enemy's HP as it was.
        Click("EndTurn");
        Assert.Equal("EnemyFish(Clone)", Spawned().Single(o => o.name.StartsWith("Enemy")).name);
        Assert.NotEqual("HP: 100", Text("Player"));
        string enemyHp = Text("Enemy");
        Click("EndTurn");
        Assert.Equal(enemyHp, Text("Enemy"));
        Click("Bear");
        Assert.Contains("Wolfkarte", Text("Dialogue"));
        Click("EndTurn");
        Click("Wolf");
        // The three scripted cards empty the hand, and the next EndTurn deals three again.
        // Throughout the scripted part, every enemy card is a fish.
        Assert.Equal(0, Hand());
        Click("EndTurn");
        Assert.Equal(3, Hand());
        Assert.All(Spawned().Where(o => o.name.StartsWith("Enemy")), o => Assert.Equal("EnemyFish(Clone)", o.name));

        // The handle, not the build index, marks the end of the tutorial, because a loss loads
        // scene 1 again under a new handle.
        int handle = SceneManager.GetActiveScene().handle;
        int shownBefore = screen.ToString().Length;
        for (int turn = 0; turn < 40 && SceneManager.GetActiveScene().handle == handle; turn++)
        {
            // Each free-play turn plays the first card still in hand. While the tutorial goes on,
            // two of the three cards remain before EndTurn.
            Click(new[] { "Wolf", "Bear", "Fish" }.First(card => Count(card) > 0));
            if (Scene() == 1)
            {
                Assert.Equal(2, Hand());
                Click("EndTurn");
            }
        }
        // A won tutorial opens the main menu and is finished; a lost one starts again.
        Assert.NotEqual(handle, SceneManager.GetActiveScene().handle);
        // Host.Frame prints "== scene 0" when the main menu loads, so the output since the loop
        // began tells a win from a loss.
        bool won = screen.ToString().Substring(shownBefore).Contains("== scene 0");
        Assert.Equal(won ? (0, 1) : (1, 0), (Scene(), PlayerPrefs.GetInt("TutorialFinished")));
    }

    [Fact]
    public void MatchDealsScaledDamageBothWaysAndEndsInWinOrLoss()
    {
        Launch(true);
        // The multipliers are set after the launch and are read when the match starts: 100 × 1.5
        // gives 150 player HP and 100 × 2 gives 200 enemy HP.
        NewController.HealthMultiplier = 1.5f;
        NewController.EnemyHealthMultiplier = 2;
        NewController.DamageMultiplier = 2;
        NewController.EnemyDamageMultiplier = 3;
        Click("Play");
        Assert.Equal(("HP: 150", "HP: 200", 3), (Text("Player"), Text("Enemy"), Hand()));

        // Ending a turn with no card played deals the enemy nothing.
        Click("EndTurn");
        Assert.Equal(200, NewController.EnemyHPnew);
        string card = new[] { "Wolf", "Bear", "Fish" }.First(c => Count(c) > 0);
        // The second click goes to a card whose count is zero and spawns nothing, so exactly one
        // card is on the table. Its tilt lies between -31 and 29 degrees.
        Click(card);
        Click(new[] { "Wolf", "Bear", "Fish" }.First(c => Count(c) == 0));
        GameObject played = Assert.Single(Spawned());
        Assert.Equal("Player" + card + "(Clone)", played.name);
        Assert.InRange(played.transform.rotation.eulerAngles.z, -31, 29);

        // Unscaled damage is 30 to 39 for a Wolf, 15 to 29 for a Bear and 4 to 14 for a Fish. With
        // a Bear, damage multiplier 2 takes 30 to 58 off the enemy's 200, so the result is always
        // even. The enemy's card hits for 4 to 39 times 3, so the player's 150 stays a multiple of
        // 3.
        Click("EndTurn");
        (int low, int high) damage = card == "Wolf" ? (30, 39) : card == "Bear" ? (15, 29) : (4, 14);
        Assert.InRange(200 - NewController.EnemyHPnew, 2 * damage.low, 2 * damage.high);
        Assert.Equal(0, NewController.EnemyHPnew % 2);
        Assert.InRange(150 - NewController.PlayerHPnew, 3 * 4, 3 * 39);
        Assert.Equal(0, NewController.PlayerHPnew % 3);
        // The enemy's card is tilted around -180 degrees, within 30 either way, and a fresh hand
        // of three has been dealt.
        Assert.InRange(Spawned().Single(o => o.name.StartsWith("Enemy")).transform.rotation.eulerAngles.z, -210, -150);
        Assert.Equal(3, Hand());
        // After sixty-one more simulated seconds, every spawned card is gone.
        Frames(61, 1);
        Assert.Empty(Spawned());

        // HP at zero is enough: within two frames the match loads the win screen (5). After
        // PlayAgain, a match with player HP at zero loads the loss screen (6).
        NewController.EnemyHPnew = 0;
        Frames(2, 0.1f);
        Assert.Equal(5, Scene());
        Click("PlayAgain");
        NewController.PlayerHPnew = 0;
        Frames(2, 0.1f);
        Assert.Equal(6, Scene());
    }

    [Fact]
    public void WinAndLossScreensPayScaledCoinsSaveAndResetHp()
    {
        Launch(true);
        // The end screens are loaded directly. With multiplier 3, the win pays 5 to 14 coins times
        // three, so 7 becomes 21; the gain lies between 15 and 42 and divides by 3.
        StateNameController.Coins = 10;
        CoinSystem.CoinMultiplier = 3;
        NewController.PlayerHPnew = 5;
        NewController.EnemyHPnew = 0;
        SceneManager.LoadScene(5);
        Frames(2, 0.1f);
        Click("Back");
        Assert.Equal(0, Scene());
        Assert.InRange(StateNameController.Coins - 10, 15, 42);
        Assert.Equal(0, (StateNameController.Coins - 10) % 3);
        Assert.Equal(StateNameController.Coins, SavingSystem.LoadPlayer().CoinsToSave);
        // Leaving an end screen saves the coins and sets both HP statics back to 100.
        Assert.Equal((100f, 100f), (NewController.PlayerHPnew, NewController.EnemyHPnew));

        int coins = StateNameController.Coins;
        NewController.PlayerHPnew = 0;
        SceneManager.LoadScene(6);
        Frames(2, 0.1f);
        Click("PlayAgain");
        Assert.Equal(8, Scene());
        // Here the loss screen's pay lies between 5 and 14 coins.
        Assert.InRange(StateNameController.Coins - coins, 5, 14);
        Assert.Equal(StateNameController.Coins, SavingSystem.LoadPlayer().CoinsToSave);
        Assert.Equal((100f, 100f), (NewController.PlayerHPnew, NewController.EnemyHPnew));
    }

    [Fact]
    public void UpgradeMenuOpensTheShopsAndResetsHp()
    {
        Launch(true);
        Click("Upgrades");
        Assert.Equal(2, Scene());
        Click("PlayerShop");
        Assert.Equal(3, Scene());
        Click("Back");
        Click("EnemyShop");
        Assert.Equal(4, Scene());
        Click("Back");
        Assert.Equal(2, Scene());
        // HP set to 5 before Close, and again before Play, comes back as 100 both times, so each
        // of these handlers resets it.
        NewController.PlayerHPnew = 5;
        NewController.EnemyHPnew = 5;
        Click("Close");
        Assert.Equal((0, 100f, 100f), (Scene(), NewController.PlayerHPnew, NewController.EnemyHPnew));
        Click("Upgrades");
        NewController.PlayerHPnew = 5;
        NewController.EnemyHPnew = 5;
        Click("Play");
        Assert.Equal((8, 100f, 100f), (Scene(), NewController.PlayerHPnew, NewController.EnemyHPnew));
    }

    [Fact]
    public void PlayerShopBuysWithCoinsSavesAndShowsPricesAndLevels()
    {
        Launch(true);
        PlayerUpgrades.HealthUpgradePrice = 500;
        SavingSystem.SaveUpgrades(0, 0, 0, 0, 0, 0);
        PlayerUpgrades.HealthUpgradePrice = 250;
        StateNameController.Coins = 2000;
        Click("Upgrades");
        Click("PlayerShop");
        // The shop shows the saved price of 500, not the static 250, so it reads the saves when it
        // opens.
        Assert.Equal("Price: 500", Text("HealthPrice"));

        // 2000 coins buy exactly three upgrades: health at 500, coin at 500 and damage at 1000.
        // Afterwards the health price rises by 250 and its level by 0.25, while the coin and
        // damage prices double and their levels become 2.
        Click("HealthUpgrade");
        Click("CoinUpgrade");
        Click("DamageUpgrade");
        Assert.Equal(0, StateNameController.Coins);
        Assert.Equal(("Price: 750", "Level: 1.25"), (Text("HealthPrice"), Text("HealthLevel")));
        Assert.Equal(("Price: 1000", "Level: 2"), (Text("CoinPrice"), Text("CoinLevel")));
        Assert.Equal(("Price: 2000", "Level: 2"), (Text("DamagePrice"), Text("DamageLevel")));
        UpgradesToSave saved = SavingSystem.LoadUpgrades();
        Assert.Equal((1.25f, 2, 2), (saved.HealthUpgradeToSave, saved.CoinUpgradeToSave, saved.DamageUpgradeToSave));
        Assert.Equal((750, 1000, 2000), (saved.healthpricetosave, saved.coinpricetosave, saved.damagepricetosave));
        Assert.Equal(0, SavingSystem.LoadPlayer().CoinsToSave);

        StateNameController.Coins = 749;
        // 749 coins are one short of 750, so the buy is refused and the coins, price and
        // multiplier stay as they were.
        Click("HealthUpgrade");
        Assert.Equal((749, 750, 1.25f), (StateNameController.Coins, PlayerUpgrades.HealthUpgradePrice, NewController.HealthMultiplier));
    }

    [Fact]
    public void EnemyShopRaisesEnemyUpgradesAndTheCoinMultiplier()
    {
        Launch(true);
        // 1250 coins cover the enemy health upgrade at 250 and the enemy damage upgrade at 1000.
        // Both prices then double, and the two buys leave the coin multiplier at 3, which is saved
        // with the upgrades.
        StateNameController.Coins = 1250;
        Click("Upgrades");
        Click("EnemyShop");
        Click("EnemyHealthUpgrade");
        Click("EnemyDamageUpgrade");
        Assert.Equal((0, 3), (StateNameController.Coins, CoinSystem.CoinMultiplier));
        Assert.Equal(("Price: 500", "Level: 1.25"), (Text("EnemyHealthPrice"), Text("EnemyHealthLevel")));
        Assert.Equal(("Price: 2000", "Level: 2"), (Text("EnemyDamagePrice"), Text("EnemyDamageLevel")));
        EnemyUpgradesToSave saved = SavingSystem.LoadEnemyUpgrades();
        Assert.Equal((1.25f, 2, 500, 2000), (saved.EnemyHealthUpgradeToSave, saved.EnemyDamageUpgradeToSave, saved.enemyhealthpricetosave, saved.enemydamagepricetosave));
        Assert.Equal(3, SavingSystem.LoadUpgrades().CoinUpgradeToSave);
        Assert.Equal(0, SavingSystem.LoadPlayer().CoinsToSave);
    }

    [Fact]
    public void InfoPanelsOpenAndClose()
    {
        Launch(true);
        Click("Upgrades");
        Click("EnemyShop");
        // The info panels are top level, so their open buttons work while the panels are hidden.
        // Opening the damage panel after closing the health one leaves only the damage panel
        // shown.
        Click("OpenInfoHealth");
        Assert.True(Active("InfoHealth"));
        Click("CloseInfoHealth");
        Click("OpenInfoDamage");
        Assert.True(Active("InfoDamage") && !Active("InfoHealth"));
        Click("CloseInfoDamage");
        Assert.False(Active("InfoDamage"));
    }

    [Fact]
    public void OptionsPanelsOpenAndCloseAndDeleteAllStartsAfresh()
    {
        Launch(true);
        Click("Options");
        Click("Credits");
        Assert.True(Active("OptionsPanel") && Active("CreditsPanel"));
        Click("CloseCredits");
        Click("CloseOptions");
        Assert.False(Active("OptionsPanel") || Active("CreditsPanel"));
        // With the options panel hidden, its Delete child is not active, so Host.Type prints that
        // no such button exists.
        Click("Delete");
        Assert.Contains("no active button or slider named Delete", screen.ToString());
        Click("Options");
        Click("Delete");
        // Opening the delete panel hides the options panel.
        Assert.True(Active("DeletePanel") && !Active("OptionsPanel"));
        Click("CloseDelete");
        Assert.False(Active("DeletePanel"));

        StateNameController.Coins = 50;
        Click("Options");
        Click("Delete");
        // DeleteAll starts afresh: the first-launch flag is set again, the tutorial flag is
        // cleared, the saved coins are zeroed and the tutorial scene loads.
        Click("DeleteAll");
        Assert.Equal((1, 0), (PlayerPrefs.GetInt("OpenedOnce"), PlayerPrefs.GetInt("TutorialFinished")));
        Assert.Equal(0, SavingSystem.LoadPlayer().CoinsToSave);
        Assert.Equal(1, Scene());
    }

    [Fact]
    public void FpsSliderSetsTheFrameRateAndItsText()
    {
        Launch(true);
        // A launch sets the frame rate to 60 from its unset -1. The typed line "FPS 30" makes
        // Host.Type pass 30 to the slider.
        Assert.Equal(60, Application.targetFrameRate);
        Click("Options");
        Click("FPS 30");
        Assert.Equal((30, "FPS: 30"), (Application.targetFrameRate, Text("FPSText")));
    }

    [Fact]
    public void AdButtonShowsAndARewardedAdPaysSavesAndHidesIt()
    {
        Launch(true);
        Assert.Contains("Ads initialized", screen.ToString());
        Assert.False(Active("RewardedAd"));
        for (int i = 0; i < 500 && !Active("RewardedAd"); i++)
        {
            // Frames of five simulated seconds, at most 500 of them, wait for the rewarded-ad
            // button to appear.
            Frames(1, 5);
        }
        StateNameController.Coins = 0;
        // Advertisement.Show with a listener completes at once, so the reward of 5 to 14 coins is
        // paid and saved within the click.
        Click("RewardedAd");
        Assert.InRange(StateNameController.Coins, 5, 14);
        Assert.Equal(StateNameController.Coins, SavingSystem.LoadPlayer().CoinsToSave);
        Assert.False(Active("RewardedAd"));
        Click("Ad");
        // The plain ad button logs its placement through Advertisement.Show.
        Assert.Contains("Ad shown: Interstitial_Android", screen.ToString());
    }

    [Fact]
    public void QuitSavesTheCoinsAndEndsTheHost()
    {
        Launch(true);
        StateNameController.Coins = 33;
        // Quit goes through Application.Quit, whose quitting event the host answers by clearing
        // running; the coins are saved along the way.
        Click("Quit");
        Assert.False(Host.running);
        Assert.Equal(33, SavingSystem.LoadPlayer().CoinsToSave);
    }

    [Fact]
    public void SavesAreWrittenAndReadBack()
    {
        // In a fresh data folder, each load returns null rather than default values.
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

        // Each save call writes its own file in persistentDataPath, three in all.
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
