/*
 * Toggles the options, delete-confirmation and credits panels. A confirmed delete clears the
 * first-launch and tutorial flags, so DeliteError resets the saves and PlayButtonScript sends the
 * player to the tutorial.
 */
using UnityEngine;

public class OptionsButtonScript : MonoBehaviour
{
    public GameObject optionsMenu;
    public GameObject deliteMenu;
    public GameObject Credits;
    private int set0;
    public void OpenOptionsMenu()
    {
        optionsMenu.SetActive(true);
    }

    public void CloseOptionsMenu()
    {
        optionsMenu.SetActive(false);
    }

    public void OpenDeliteMenu()
    {
        // Options are hidden so the confirmation panel shows alone.
        optionsMenu.SetActive(false);
        deliteMenu.SetActive(true);
    }
    public void CloseDeliteMenu()
    {
        deliteMenu.SetActive(false);
    }
    public void OpenCredits()
    {
        Credits.SetActive(true);
    }
    public void CloseCredits()
    {
        Credits.SetActive(false);
    }
    public void DELITEALL()
    {
        deliteMenu.SetActive(false);

        PlayerPrefs.SetInt("OpenedOnce", 0);
        PlayerPrefs.SetInt("TutorialFinished", 0);
        SavingSystem.SavePlayer(set0);
    }
    private void Start()
    {
        // Coins minus itself, so always 0.
        set0 = StateNameController.Coins - StateNameController.Coins;
    }
}
