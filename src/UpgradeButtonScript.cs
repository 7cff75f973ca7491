/*
 * Button handlers that switch scenes by build index. CloseUpgradeMenu and PlayAgain first reset
 * NewController's static HP values to 100, so the next battle starts at full health.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UpgradeButtonScript : MonoBehaviour
{
    public void OpenUpgradeMenu()
    {
        SceneManager.LoadScene(2);
    }

    public void CloseUpgradeMenu()
    {
        // Static fields keep their values across scene loads, hence the reset before loading.
        NewController.PlayerHPnew = 100;
        NewController.EnemyHPnew = 100;
        SceneManager.LoadScene(0);
    }

    public void BackToUpgradeMenu()
    {
        SceneManager.LoadScene(2);
    }

    public void OpenEnemyUpgradeMenu()
    {
        SceneManager.LoadScene(4);
    }

    public void OpenPlayerUpgradeMenu()
    {
        SceneManager.LoadScene(3);
    }

    public void PlayAgain()
    {
        NewController.PlayerHPnew = 100;
        NewController.EnemyHPnew = 100;
        SceneManager.LoadScene(8);
    }
}
