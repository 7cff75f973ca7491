/*
 * Runs a scripted card-battle tutorial against an enemy that only ever plays the fish prefab.
 * Start hides the card buttons, grants one fish and starts Beginning, whose timed dialogue ends by
 * enabling the fish button and moving state to 1. Each card played advances state, and Update
 * reacts to states 2 and 4 by granting a bear, then a wolf, and showing their buttons. Ending a
 * turn through OnButtonClicknew applies the last card's damage to the enemy. It then hands the
 * turn to Update, which answers with enemy damage and loads a scene when either side reaches zero
 * HP.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TutorialScript : MonoBehaviour
{
    private int Wolfs;
    private int Bears;
    private int Fishs;
    /// <summary>
    /// Set to the chosen type's count before it is decremented, so it is at least 1 after any play.
    /// This makes it the "a card was played" check in OnButtonClicknew, which resets it to 0.
    /// </summary>
    private int Cards;
    private int getcard;
    /// <summary>
    /// Damage of the most recently played card; a second play before ending the turn overwrites it,
    /// so only the last card counts.
    /// </summary>
    private int damagenew;
    private int EnemyAttack;
    private int damageToPlayer;

    [Header("Rotations")] public int CardRotation;
    public int EnemyCardRotation;
    /// <summary>
    /// Tutorial progress counter: 1 after Beginning finishes, then one more per card played. Update
    /// keys the bear and wolf introductions on 2 and 4, and card draws begin at 6.
    /// </summary>
    private int state;

    [Header("SpawnPoints")] public Transform spawnPointPlayer;
    public Transform spawnPointEnemy;

    [Header("Texts")] public TextMeshProUGUI EnemyHPText;
    public TextMeshProUGUI playerHPText;
    public TextMeshProUGUI wolfsText;
    public TextMeshProUGUI bearsText;
    public TextMeshProUGUI fishsText;
    public TextMeshProUGUI DialogeText;

    private int EnemyHPnew = 100;
    private int PlayerHPnew = 100;


    /// <summary>
    /// False only between ending a turn and the next Update, which resolves the enemy's attack and
    /// sets it back to true.
    /// </summary>
    private bool playersTurnnew = true;

    [Header("CardPrefabs")] public GameObject PlayerWolf;
    public GameObject PlayerBear;
    public GameObject PlayerFish;

    [Header("EnemyCardPrefabs")] public GameObject EnemyWolf;
    public GameObject EnemyBear;
    public GameObject EnemyFish;

    [Header("PlayerButtons")] public GameObject PlayBearButton;
    public GameObject PlayFishButton;
    public GameObject PlayWolfButton;

    [Header("Tutorial Images")] public GameObject explainImage;
    public GameObject arrow1;
    public GameObject arrow2;


    public void OnUseWolf()
    {
        if (Wolfs >= 1 && playersTurnnew)
        {
            // Unity's int Random.Range excludes the maximum, so wolf damage is 30 to 39.
            damagenew = Random.Range(30, 40);
            Cards = Wolfs;
            Wolfs -= 1;
            CardRotation = Random.Range(-31, 30);
            Instantiate(PlayerWolf, spawnPointPlayer);
            state++;
        }
    }

    public void OnUseBear()
    {
        if (Bears >= 1 && playersTurnnew)
        {
            damagenew = Random.Range(15, 30);
            Cards = Bears;
            Bears -= 1;
            CardRotation = Random.Range(-31, 30);
            Instantiate(PlayerBear, spawnPointPlayer);
            state++;
        }
    }

    public void OnUseFish()
    {
        if (Fishs >= 1 && playersTurnnew)
        {
            damagenew = Random.Range(4, 15);
            Cards = Fishs;
            Fishs -= 1;
            CardRotation = Random.Range(-31, 30);
            Instantiate(PlayerFish, spawnPointPlayer);
            state++;
        }
    }


    public void OnButtonClicknew()
    {
        // The turn can only end after at least one card was played this turn.
        if (playersTurnnew && Cards >= 1)
        {
            Cards = 0;
            if (state >= 6)
            {
                Cards = 0;
                // getcard is 0 to 9: 1 gives a wolf (1 in 10), 2 to 4 a bear (3 in 10), and 0 or 5
                // to 9 a fish (6 in 10).
                getcard = Random.Range(0, 10);
                if (getcard == 1)
                {
                    Wolfs++;
                }

                if (getcard == 4 || getcard == 3 || getcard == 2)
                {
                    Bears++;
                }

                if (getcard == 10 || getcard == 9 || getcard == 8 || getcard == 7 || getcard == 6 || getcard == 5 ||
                    getcard == 0)
                {
                    Fishs++;
                }
            }

            // At exactly 6, reached once the wolf is played, this runs after the block above, so
            // that turn ends with three draws; later turns draw one.
            if (state == 6)
            {
                Cards = 0;
                getcard = Random.Range(0, 10);
                if (getcard == 1)
                {
                    Wolfs++;
                }

                if (getcard == 4 || getcard == 3 || getcard == 2)
                {
                    Bears++;
                }

                if (getcard == 10 || getcard == 9 || getcard == 8 || getcard == 7 || getcard == 6 || getcard == 5 ||
                    getcard == 0)
                {
                    Fishs++;
                }

                //Zweite Karte
                Cards = 0;
                getcard = Random.Range(0, 10);
                if (getcard == 1)
                {
                    Wolfs++;
                }

                if (getcard == 4 || getcard == 3 || getcard == 2)
                {
                    Bears++;
                }

                if (getcard == 10 || getcard == 9 || getcard == 8 || getcard == 7 || getcard == 6 || getcard == 5 ||
                    getcard == 0)
                {
                    Fishs++;
                }
            }

            playersTurnnew = !playersTurnnew;
            // Damage lands after the draws; Update picks up the turn flip on its next call.
            EnemyHPnew -= damagenew;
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
            EnemyCardRotation = Random.Range(-149, -210);
            // Enemy deals 4 to 14; it plays and flips the turn back in the same Update, so the
            // player never waits a frame.
            damageToPlayer = Random.Range(4, 15);
            Instantiate(EnemyFish, spawnPointEnemy);
            PlayerHPnew -= damageToPlayer;
            playersTurnnew = !playersTurnnew;
        }

        // Player defeat is checked first, so if both sides are at or below zero the loss scene
        // loads.
        if (PlayerHPnew <= 0)
        {
            SceneManager.LoadScene(1);
        }

        else if (EnemyHPnew <= 0)
        {
            SceneManager.LoadScene(0);
            PlayerPrefs.SetInt("TutorialFinished", 1);
        }

        if (state == 1)
        {
            StopCoroutine(Beginning());
        }

        if (state == 2)
        {
            DialogeText.text =
                "Es gibt mehrere verschiedene Karten. Je seltener die Karte, desto mehr Schaden kann eine Karte verursachen. Die Bärenkarte verursacht zwichen 15 und 30 HP Schaden.";
            // Incrementing state right after the grant makes this block run only once; playing the
            // bear then moves state to 4.
            Bears++;
            state++;
            PlayBearButton.SetActive(true);
        }

        if (state == 4)
        {
            DialogeText.text = "Die Wolfkarte verursacht zwichen 30 und 40 HP Schaden.";
            Wolfs++;
            state++;
            PlayWolfButton.SetActive(true);
        }
    }

    void Start()
    {
        PlayFishButton.SetActive(false);
        PlayBearButton.SetActive(false);
        PlayWolfButton.SetActive(false);
        explainImage.SetActive(false);
        arrow1.SetActive(false);
        arrow2.SetActive(false);

        Fishs++;
        StartCoroutine(Beginning());
    }

    IEnumerator Beginning()
    {
        explainImage.SetActive(true);
        arrow1.SetActive(true);
        DialogeText.text =
            "Hier siehst du wie selten de Karte ist. Je seltener die Karte ist, desto mehr schaden macht sie.";
        // The two waits total 17 seconds before the fish button appears and state becomes 1, so no
        // card can be played earlier.
        yield return new WaitForSeconds(10f);
        arrow1.SetActive(false);
        arrow2.SetActive(true);
        DialogeText.text = "Hier siehst du wie viele dieser Karten du gerade hast.";
        yield return new WaitForSeconds(7f);
        arrow2.SetActive(false);
        explainImage.SetActive(false);
        PlayFishButton.SetActive(true);
        DialogeText.text =
            "Ich werde dir helfen den Gegner zu besiegen. Klicke auf die Karte um dem Gegner schaden hinzuzufügen.";
        state++;
    }
}
