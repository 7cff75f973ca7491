/*
 * Clears TutorialFinished, so PlayButtonScript's Update then sends the player to the tutorial
 * scene.
 */
using UnityEngine;

public class RepeatTutorial : MonoBehaviour
{
    public void RepeatTutorialButton()
    {
        PlayerPrefs.SetInt("TutorialFinished", 0);
    }
}
