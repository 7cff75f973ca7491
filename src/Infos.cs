/*
 * Opens the health or the damage info panel on request; going back hides both, whichever is open.
 */
using UnityEngine;

public class Infos : MonoBehaviour
{
    public GameObject InfoHealth;
    public GameObject InfoDamage;
    public void OnGoBack()
    {
        InfoHealth.SetActive(false);
        InfoDamage.SetActive(false);
    }
    public void OpenInfoHealth()
    {
        InfoHealth.SetActive(true);
    }
    public void OpenInfoDamage()
    {
        InfoDamage.SetActive(true);
    }
}
