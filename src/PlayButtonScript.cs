/*
 * Starts the battle scene on click. Each frame, it forces the tutorial scene while
 * TutorialFinished reads 0, including when that key is unset.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayButtonScript : MonoBehaviour
{
    public void OnButtonClick()
    {
        SceneManager.LoadScene(8);
    }
    void Update()
    {
        if (PlayerPrefs.GetInt("TutorialFinished") == 0)
        {
            SceneManager.LoadScene(1);
        }
    }
}
