/*
 * Builds each scene's objects for the engine classes in stubs: the host registers this table as
 * SceneManager.scenesInBuild, and SceneManager.LoadPending clears the old scene and calls the
 * builder for the requested build index. Every GameObject made here joins the new scene through
 * its constructor. Each builder sets the scripts' fields before any Start runs, because Start for
 * new behaviours only runs in the frame after the load. Objects made inactive, or placed under an
 * inactive parent, act as hidden panels and prefab sources: the host can neither see nor click
 * them, and their scripts neither start nor update, until something activates them.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The game's scenes by build index. Each builder creates the scene's objects, adds the scripts and
/// wires their fields and buttons as the inspector would. Card prefabs wait under an inactive
/// "Prefabs" object until Instantiate clones them.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// A load of an index that is not a key here logs an error at the end of the frame and keeps
    /// the current scene. Both 5 and 6 run EndScreen, so those two scenes hold the same objects and
    /// differ only in the build index the scene manager reports.
    /// </summary>
    public static Dictionary<int, System.Action> ByBuildIndex = new Dictionary<int, System.Action>
    {
        { 0, MainMenu },
        { 1, Tutorial },
        { 2, UpgradeMenu },
        { 3, PlayerShop },
        { 4, EnemyShop },
        { 5, EndScreen },
        { 6, EndScreen },
        { 8, Match },
    };

    static void MainMenu()
    {
        // Every main-menu script sits on this one object, so they all start in the same frame and
        // stay active for the whole scene; only the panels below are switched on and off.
        GameObject menu = new GameObject("MainMenu");
        CoinSystem coinSystem = menu.AddComponent<CoinSystem>();
        coinSystem.MainMenuScene = true;
        coinSystem.CoinsText = AddText("Coins", null);
        menu.AddComponent<DeliteError>();
        OptionsButtonScript options = menu.AddComponent<OptionsButtonScript>();
        FPSLimmit fpsLimmit = menu.AddComponent<FPSLimmit>();
        AdsManager adsManager = menu.AddComponent<AdsManager>();
        AdsButtonManager adsButtonManager = menu.AddComponent<AdsButtonManager>();

        GameObject play = AddObject("Play", null, true);
        // Play carries its own PlayButtonScript on the button's object. AddButton takes the
        // handler before it creates the object, so Play is built with AddObject and an inline
        // Button instead.
        play.AddComponent<Button>().onClick.AddListener(play.AddComponent<PlayButtonScript>().OnButtonClick);
        AddButton("Upgrades", null, menu.AddComponent<UpgradeButtonScript>().OpenUpgradeMenu);
        AddButton("Options", null, options.OpenOptionsMenu);
        AddButton("Quit", null, coinSystem.OnQuitButtonClick);
        AddButton("Ad", null, adsManager.PlayAd);
        // AddButton always makes an active object, so the rewarded-ad button is hidden right
        // after. adsManager and adsButtonManager hold the same GameObject, so a SetActive through
        // either changes what the other sees.
        adsManager.Button = AddButton("RewardedAd", null, adsManager.PlayRewardedAd).gameObject;
        adsManager.Button.SetActive(false);
        adsButtonManager.Button = adsManager.Button;

        // The options panel starts inactive. Its children are built active but are inactive in
        // hierarchy through it, so Host.Type reports them as missing until the panel is shown.
        options.optionsMenu = AddObject("OptionsPanel", null, false);
        Transform optionsPanel = options.optionsMenu.transform;
        AddButton("CloseOptions", optionsPanel, options.CloseOptionsMenu);
        AddButton("Delete", optionsPanel, options.OpenDeliteMenu);
        AddButton("Credits", optionsPanel, options.OpenCredits);
        AddButton("RepeatTutorial", optionsPanel, menu.AddComponent<RepeatTutorial>().RepeatTutorialButton);
        // The slider's listener receives the float that Host.Type parses from a typed line such as
        // "FPS 30".
        AddObject("FPS", optionsPanel, true).AddComponent<Slider>().onValueChanged.AddListener(fpsLimmit.GetSlider);
        fpsLimmit.FPSText = AddText("FPSText", optionsPanel);

        // The delete and credits panels are top level, not children of the options panel, so
        // either can stay visible while the options panel is hidden.
        options.deliteMenu = AddObject("DeletePanel", null, false);
        AddButton("DeleteAll", options.deliteMenu.transform, options.DELITEALL);
        AddButton("CloseDelete", options.deliteMenu.transform, options.CloseDeliteMenu);
        options.Credits = AddObject("CreditsPanel", null, false);
        AddButton("CloseCredits", options.Credits.transform, options.CloseCredits);
    }

    static void Tutorial()
    {
        GameObject controller = new GameObject("TutorialController");
        // FindGameObjectWithTag matches on this tag, and it only returns objects that are active
        // in hierarchy.
        controller.tag = "NCS";
        TutorialScript tutorial = controller.AddComponent<TutorialScript>();
        tutorial.spawnPointPlayer = AddObject("PlayerSpawnPoint", null, true).transform;
        tutorial.spawnPointEnemy = AddObject("EnemySpawnPoint", null, true).transform;
        tutorial.EnemyHPText = AddText("Enemy", null);
        tutorial.playerHPText = AddText("Player", null);
        tutorial.wolfsText = AddText("Wolfs", null);
        tutorial.bearsText = AddText("Bears", null);
        tutorial.fishsText = AddText("Fishs", null);
        tutorial.DialogeText = AddText("Dialogue", null);
        // The card prefabs are active themselves, so Instantiate copies an active state to every
        // clone. As originals under this inactive parent they never start or update, and
        // FindObjectsOfType skips them.
        Transform prefabs = AddObject("Prefabs", null, false).transform;
        tutorial.PlayerWolf = AddCard("PlayerWolf", prefabs, false);
        tutorial.PlayerBear = AddCard("PlayerBear", prefabs, false);
        tutorial.PlayerFish = AddCard("PlayerFish", prefabs, false);
        tutorial.EnemyWolf = AddCard("EnemyWolf", prefabs, true);
        tutorial.EnemyBear = AddCard("EnemyBear", prefabs, true);
        tutorial.EnemyFish = AddCard("EnemyFish", prefabs, true);
        // The tutorial receives the card buttons' GameObjects, which is what SetActive works on,
        // rather than only the Button components.
        tutorial.PlayWolfButton = AddButton("Wolf", null, tutorial.OnUseWolf).gameObject;
        tutorial.PlayBearButton = AddButton("Bear", null, tutorial.OnUseBear).gameObject;
        tutorial.PlayFishButton = AddButton("Fish", null, tutorial.OnUseFish).gameObject;
        AddButton("EndTurn", null, tutorial.OnButtonClicknew);
        // The explain image and both arrows start active. Any hiding during the intro is done by
        // the tutorial script.
        tutorial.explainImage = AddObject("ExplainImage", null, true);
        tutorial.arrow1 = AddObject("Arrow1", null, true);
        tutorial.arrow2 = AddObject("Arrow2", null, true);
    }

    static void Match()
    {
        // Builds the same spawn points, texts, card prefabs and card buttons as Tutorial, but no
        // dialogue text, explain image or arrows.
        GameObject controller = new GameObject("MatchController");
        controller.tag = "NCS";
        NewController match = controller.AddComponent<NewController>();
        match.spawnPointPlayer = AddObject("PlayerSpawnPoint", null, true).transform;
        match.spawnPointEnemy = AddObject("EnemySpawnPoint", null, true).transform;
        match.EnemyHPText = AddText("Enemy", null);
        match.playerHPText = AddText("Player", null);
        match.wolfsText = AddText("Wolfs", null);
        match.bearsText = AddText("Bears", null);
        match.fishsText = AddText("Fishs", null);
        Transform prefabs = AddObject("Prefabs", null, false).transform;
        match.PlayerWolf = AddCard("PlayerWolf", prefabs, false);
        match.PlayerBear = AddCard("PlayerBear", prefabs, false);
        match.PlayerFish = AddCard("PlayerFish", prefabs, false);
        match.EnemyWolf = AddCard("EnemyWolf", prefabs, true);
        match.EnemyBear = AddCard("EnemyBear", prefabs, true);
        match.EnemyFish = AddCard("EnemyFish", prefabs, true);
        match.wc = AddButton("Wolf", null, match.OnUseWolf).gameObject;
        match.bc = AddButton("Bear", null, match.OnUseBear).gameObject;
        match.fc = AddButton("Fish", null, match.OnUseFish).gameObject;
        AddButton("EndTurn", null, match.OnButtonClicknew);
    }

    /// <summary>
    /// The win (5) and loss (6) screens.
    /// </summary>
    static void EndScreen()
    {
        // Unlike in MainMenu, this CoinSystem gets no coin text, and MainMenuScene is not set
        // here.
        CoinSystem coinSystem = new GameObject("EndScreen").AddComponent<CoinSystem>();
        AddButton("Back", null, coinSystem.OnGoBack);
        AddButton("PlayAgain", null, coinSystem.OnReturnPlay);
    }

    static void UpgradeMenu()
    {
        // UpgradeButtonScript appears in several scenes with different handlers wired:
        // OpenUpgradeMenu in the main menu, the shop, close and play handlers here, and
        // BackToUpgradeMenu in each shop.
        UpgradeButtonScript upgradeButtons = new GameObject("UpgradeMenu").AddComponent<UpgradeButtonScript>();
        AddButton("PlayerShop", null, upgradeButtons.OpenPlayerUpgradeMenu);
        AddButton("EnemyShop", null, upgradeButtons.OpenEnemyUpgradeMenu);
        AddButton("Close", null, upgradeButtons.CloseUpgradeMenu);
        AddButton("Play", null, upgradeButtons.PlayAgain);
    }

    static void PlayerShop()
    {
        GameObject shop = new GameObject("PlayerShop");
        // Each price and level gets its own text. They are assigned before the next frame's Start,
        // so the shop can fill them as soon as it starts.
        PlayerUpgrades upgrades = shop.AddComponent<PlayerUpgrades>();
        upgrades.HealthPriceText = AddText("HealthPrice", null);
        upgrades.HealthLevelText = AddText("HealthLevel", null);
        upgrades.CoinPriceText = AddText("CoinPrice", null);
        upgrades.CoinLevelText = AddText("CoinLevel", null);
        upgrades.DamagePriceText = AddText("DamagePrice", null);
        upgrades.DamageLevelText = AddText("DamageLevel", null);
        AddButton("HealthUpgrade", null, upgrades.HealthUpgrade);
        AddButton("CoinUpgrade", null, upgrades.CoinUpgrade);
        AddButton("DamageUpgrade", null, upgrades.DamageUpgrade);
        AddInfosAndBack(shop);
    }

    static void EnemyShop()
    {
        GameObject shop = new GameObject("EnemyShop");
        EnemyUpgrades upgrades = shop.AddComponent<EnemyUpgrades>();
        upgrades.EnemyHealthPriceText = AddText("EnemyHealthPrice", null);
        upgrades.EnemyHealthLevelText = AddText("EnemyHealthLevel", null);
        upgrades.EnemyDamagePriceText = AddText("EnemyDamagePrice", null);
        upgrades.EnemyDamageLevelText = AddText("EnemyDamageLevel", null);
        AddButton("EnemyHealthUpgrade", null, upgrades.EnemyHealthUpgrade);
        AddButton("EnemyDamageUpgrade", null, upgrades.EnemyDamageUpgrade);
        AddInfosAndBack(shop);
    }

    /// <summary>
    /// The info panels and the back button that both shops have.
    /// </summary>
    static void AddInfosAndBack(GameObject shop)
    {
        // Infos goes on the shop's own object, beside the shop script, so both start in the same
        // frame.
        Infos infos = shop.AddComponent<Infos>();
        // Each info panel starts hidden at top level, with its close button as a child. That
        // button can only be clicked while its panel shows, and both close buttons share OnGoBack.
        infos.InfoHealth = AddObject("InfoHealth", null, false);
        AddButton("CloseInfoHealth", infos.InfoHealth.transform, infos.OnGoBack);
        infos.InfoDamage = AddObject("InfoDamage", null, false);
        AddButton("CloseInfoDamage", infos.InfoDamage.transform, infos.OnGoBack);
        AddButton("OpenInfoHealth", null, infos.OpenInfoHealth);
        AddButton("OpenInfoDamage", null, infos.OpenInfoDamage);
        // A second UpgradeButtonScript on the shop object supplies the back handler. The one in
        // the upgrade-menu scene is gone once a shop scene has loaded.
        AddButton("Back", null, shop.AddComponent<UpgradeButtonScript>().BackToUpgradeMenu);
    }

    /// <summary>
    /// Sets the parent before the active flag. With a null parent the object is top level, and its
    /// activeInHierarchy then depends only on its own flag.
    /// </summary>
    static GameObject AddObject(string name, Transform parent, bool active)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.parent = parent;
        gameObject.SetActive(active);
        return gameObject;
    }

    static TextMeshProUGUI AddText(string name, Transform parent)
    {
        // Text objects are always active; under a hidden panel they are still out of view and out
        // of FindObjectsOfType.
        return AddObject(name, parent, true).AddComponent<TextMeshProUGUI>();
    }

    static Button AddButton(string name, Transform parent, UnityAction onClick)
    {
        // Returns the Button, so callers can keep its GameObject in order to hide or show it
        // later.
        Button button = AddObject(name, parent, true).AddComponent<Button>();
        button.onClick.AddListener(onClick);
        return button;
    }

    /// <summary>
    /// Puts EnemyScript or PlayerScript on the card according to its side, then PrefabScript. The
    /// host prints any object with PrefabScript as a card with its tilt, and the tests count such
    /// objects as spawned cards.
    /// </summary>
    static GameObject AddCard(string name, Transform prefabs, bool enemy)
    {
        GameObject card = AddObject(name, prefabs, true);
        if (enemy)
        {
            card.AddComponent<EnemyScript>();
        }
        else
        {
            card.AddComponent<PlayerScript>();
        }
        card.AddComponent<PrefabScript>();
        return card;
    }
}
