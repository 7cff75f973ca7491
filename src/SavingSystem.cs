/*
 * Saves and loads three JSON records under Application.persistentDataPath, one file each for
 * coins, player upgrades and enemy upgrades. Each save builds a fresh record, and the PlayerData
 * and EnemyUpgradesToSave constructors copy the current statics, so callers update those statics
 * before saving. Each load logs an error and returns null when its file is missing.
 */
using UnityEngine;
using System.IO;

public static class SavingSystem
{
    public static void SavePlayer(int coins)
    {
        string path = Application.persistentDataPath + "/coinsts.patattacksaveing";

        // The saved amount is whatever StateNameController.Coins holds, read by the PlayerData
        // constructor.
        PlayerData data = new PlayerData();

        // WriteAllText replaces any earlier file whole.
        File.WriteAllText(path, JsonUtility.ToJson(data));
    }
    public static PlayerData LoadPlayer()
    {
        string path = Application.persistentDataPath + "/coinsts.patattacksaveing";
        if (File.Exists(path))
        {
            PlayerData data = JsonUtility.FromJson<PlayerData>(File.ReadAllText(path));

            return data;
        }
        else 
        {
            Debug.LogError("Save file not found in " + path);
            // Null means no save exists yet; DeliteError's reset writes all three files.
            return null;
        }
    }
    public static void SaveUpgrades(float healthupgrade, int coinupgrade, float damageupgrade, int healthprice, int coinprice, int damageprice)
    {
        string path = Application.persistentDataPath + "/healthupgrades.patattacksaveing";

        UpgradesToSave UpgradesData = new UpgradesToSave();

        File.WriteAllText(path, JsonUtility.ToJson(UpgradesData));
    }
    public static UpgradesToSave LoadUpgrades()
    {
        string path = Application.persistentDataPath + "/healthupgrades.patattacksaveing";
        if (File.Exists(path))
        {
            UpgradesToSave UpgradesData = JsonUtility.FromJson<UpgradesToSave>(File.ReadAllText(path));

            return UpgradesData;
        }
        else
        {
            Debug.LogError("Save file not found in " + path);
            return null;
        }
    }
    public static void SaveEnemyUpgrades(float enemyhealthupgrade, float enemydamageupgrade, int enemyhealthprice, int enemydamageprice)
    {
        string path = Application.persistentDataPath + "/enemyupgrades.patattacksaveing";

        // EnemyUpgradesToSave's constructor fills this record from NewController's enemy
        // multipliers and EnemyUpgrades' prices.
        EnemyUpgradesToSave EnemyUpgradesData = new EnemyUpgradesToSave();

        File.WriteAllText(path, JsonUtility.ToJson(EnemyUpgradesData));
    }
    public static EnemyUpgradesToSave LoadEnemyUpgrades()
    {
        string path = Application.persistentDataPath + "/enemyupgrades.patattacksaveing";
        if (File.Exists(path))
        {
            EnemyUpgradesToSave EnemyUpgradesData = JsonUtility.FromJson<EnemyUpgradesToSave>(File.ReadAllText(path));

            return EnemyUpgradesData;
        }
        else
        {
            Debug.LogError("Save file not found in " + path);
            return null;
        }
    }
}
