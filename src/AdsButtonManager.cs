/*
 * Every 5 seconds, rolls an int from 0 to 24 and shows the ad button on 0 or 1, which is a 2-in-25
 * chance per roll.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AdsButtonManager : MonoBehaviour
{
    public GameObject Button;
    private void Start()
    {
        StartCoroutine(ShowAdsButton());
    }
    IEnumerator ShowAdsButton()
    {
        yield return new WaitForSeconds(5);
        Debug.Log("test succed");
        int number = Random.Range(0, 25);
        if (number == 0 || number == 1)
        {
            Button.SetActive(true);
        }
        // Each pass starts a fresh coroutine, so rolls continue after the button is shown.
        StartCoroutine(ShowAdsButton());
    }
}
