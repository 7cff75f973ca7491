/*
 * Runs the turn-based card battle. The player holds wolf, bear and fish cards, plays one to set
 * pending damage, then ends the turn to hit the enemy and draw a replacement. On the next Update
 * the enemy rolls its own card and hits back. When either side is at or below 0 HP, a result scene
 * loads. HP and multipliers are statics shared with the upgrade and coin scripts, which set them
 * before this scene starts.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using TMPro;

public class NewController : MonoBehaviour
{
    /// <summary>
    /// True while the player may act; OnButtonClicknew sets it false, and the enemy move in Update
    /// sets it back.
    /// </summary>
    private bool playersTurnnew = true;
    private int Wolfs;
    private int Bears;
    private int Fishs;
    /// <summary>
    /// Holds the played card type's count before use; any value of 1 or more marks that a card was
    /// played this turn.
    /// </summary>
    private int Cards;
    private int getcard;
    private int damagenew;
    private int EnemyAttack;
    private int damageToPlayer;
    public int CardRotation;
    public int EnemyCardRotation;
    //Player and Enemy
    public static float EnemyHPnew = 100;
    public static float PlayerHPnew = 100;
    public Transform spawnPointPlayer;
    public Transform spawnPointEnemy;
    public TextMeshProUGUI EnemyHPText;
    public TextMeshProUGUI playerHPText;
    public TextMeshProUGUI wolfsText;
    public TextMeshProUGUI bearsText;
    public TextMeshProUGUI fishsText;
    public GameObject PlayerWolf;
    public GameObject PlayerBear;
    public GameObject PlayerFish;
    public GameObject EnemyWolf;
    public GameObject EnemyBear;
    public GameObject EnemyFish;

    //Upgrades
    public static float HealthMultiplier = 1;
    public static int DamageMultiplier = 1;
    public static float EnemyHealthMultiplier = 1;
    public static int EnemyDamageMultiplier = 1;
    [Header("Cards")]
    public GameObject fc;
    public GameObject bc;
    public GameObject wc;
    public void OnUseWolf()
    {
        if (Wolfs >= 1 && playersTurnnew == true)
        {
            // Wolf damage is 30 to 39. A second card used before ending the turn replaces this
            // pending damage but is still spent.
            damagenew = UnityEngine.Random.Range(30, 40);
            Cards = Wolfs;
            Wolfs = Wolfs - 1;
            // The angle, from -31 to 29, is read by PlayerScript on the spawned card.
            CardRotation = UnityEngine.Random.Range(-31, 30);
            Instantiate(PlayerWolf, spawnPointPlayer);
        }
    }
    public void OnUseBear()
    {
        if (Bears >= 1 && playersTurnnew == true)
        {
            damagenew = UnityEngine.Random.Range(15, 30);
            Cards = Bears;
            Bears = Bears - 1;

            CardRotation = UnityEngine.Random.Range(-31, 30);
            Instantiate(PlayerBear, spawnPointPlayer);
        }
    }
    public void OnUseFish()
    {
        if (Fishs >= 1 && playersTurnnew == true)
        {
            damagenew = UnityEngine.Random.Range(4, 15);
            Cards = Fishs;
            Fishs = Fishs - 1;

            CardRotation = UnityEngine.Random.Range(-31, 30);
            Instantiate(PlayerFish, spawnPointPlayer);
        }
    }
    public void OnButtonClicknew()
    {
        if (playersTurnnew == true)
        {
            if (Cards >= 1)
            {
                Cards = 0;
                // Range(0, 10) yields 0 to 9. A 1 gives a wolf (1 in 10), 2 to 4 give a bear (3 in
                // 10), and 0 or 5 to 9 give a fish (6 in 10).
                getcard = UnityEngine.Random.Range(0, 10);
                if (getcard == 1)
                {
                    Wolfs = Wolfs + 1;
                }
                if (getcard == 4 || getcard == 3 || getcard == 2)
                {
                    Bears = Bears + 1;
                }
                if (getcard == 10 || getcard == 9 || getcard == 8 || getcard == 7 || getcard == 6 || getcard == 5 || getcard == 0)
                {
                    Fishs = Fishs + 1;
                }
                playersTurnnew = !playersTurnnew; 
                // Example: 35 pending damage with multiplier 2 deals 70, taking enemy HP from 100
                // to 30.
                damagenew = damagenew * DamageMultiplier;
                EnemyHPnew = EnemyHPnew - damagenew;
            }
        }
    }
    void Update()
    {
        EnemyHPText.text = "HP: " + EnemyHPnew.ToString();
        playerHPText.text = "HP: " + PlayerHPnew.ToString();
        wolfsText.text = "Count: " + Wolfs.ToString();
        bearsText.text = "Count: " + Bears.ToString();
        fishsText.text = "Count: " + Fishs.ToString();
        if (playersTurnnew == false)
        {
                       
            EnemyAttack = UnityEngine.Random.Range(0, 10);
            // Read by EnemyScript on the card spawned just after.
            EnemyCardRotation = UnityEngine.Random.Range(-149, -210);

            // Uses the same odds and damage ranges as the player's cards, scaled below by the
            // enemy damage multiplier.
            if (EnemyAttack == 1)
            {
                damageToPlayer = UnityEngine.Random.Range(30, 40);
                Instantiate(EnemyWolf, spawnPointEnemy);
            }
            if (EnemyAttack == 4 || EnemyAttack == 3 || EnemyAttack == 2)
            {
                damageToPlayer = UnityEngine.Random.Range(15, 30);
                Instantiate(EnemyBear, spawnPointEnemy);
            }
            if (EnemyAttack == 10 || EnemyAttack == 9 || EnemyAttack == 8 || EnemyAttack == 7 || EnemyAttack == 6 || EnemyAttack == 5 || EnemyAttack == 0)
            {
                damageToPlayer = UnityEngine.Random.Range(4, 15);
                Instantiate(EnemyFish, spawnPointEnemy);
            }
            damageToPlayer = damageToPlayer * EnemyDamageMultiplier;
            PlayerHPnew = PlayerHPnew - damageToPlayer;
            playersTurnnew = !playersTurnnew;

        }
        // The player's loss is checked first. If the enemy's reply in this frame also drops the
        // player to 0, the loss scene loads even when enemy HP is already 0.
        if (PlayerHPnew <= 0)
        {
            SceneManager.LoadScene(6);
        }
        else if (EnemyHPnew <= 0)
        {
            SceneManager.LoadScene(5);
        }
        
    }
    void Start()
    {
        // Deals three starting cards, with the same odds as the draw after each turn.
        getcard = UnityEngine.Random.Range(0, 10);

        if (getcard == 1)
        {
            Wolfs = Wolfs + 1;
        }
        if (getcard == 4 || getcard == 3 || getcard == 2)
        {
            Bears = Bears + 1;
        }
        if (getcard == 10 || getcard == 9 || getcard == 8 || getcard == 7 || getcard == 6 || getcard == 5 || getcard == 0)
        {
            Fishs = Fishs + 1;
        }


        getcard = UnityEngine.Random.Range(0, 10);

        if (getcard == 1)
        {
            Wolfs = Wolfs + 1;
        }
        if (getcard == 4 || getcard == 3 || getcard == 2)
        {
            Bears = Bears + 1;
        }
        if (getcard == 10 || getcard == 9 || getcard == 8 || getcard == 7 || getcard == 6 || getcard == 5 || getcard == 0)
        {
            Fishs = Fishs + 1;
        }

        getcard = UnityEngine.Random.Range(0, 10);

        if (getcard == 1)
        {
            Wolfs = Wolfs + 1;
        }
        if (getcard == 4 || getcard == 3 || getcard == 2)
        {
            Bears = Bears + 1;
        }
        if (getcard == 10 || getcard == 9 || getcard == 8 || getcard == 7 || getcard == 6 || getcard == 5 || getcard == 0)
        {
            Fishs = Fishs + 1;
        }

        // Scales HP by the upgrade multipliers, so 100 with a health multiplier of 1.5 becomes
        // 150. This relies on HP having been reset to 100.
        PlayerHPnew = PlayerHPnew * HealthMultiplier;
        EnemyHPnew = EnemyHPnew * EnemyHealthMultiplier;
        
    }
}
