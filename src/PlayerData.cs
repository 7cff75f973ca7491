/*
 * Serializable coin record; its constructor copies StateNameController.Coins, the value SavePlayer
 * writes.
 */
using UnityEngine;

[System.Serializable]
public class PlayerData
{
    public int CoinsToSave;

    public PlayerData()
    {
        CoinsToSave = StateNameController.Coins;
    }
}
