/*
 * Initializes Unity Ads, shows interstitial or rewarded placements, and grants coins when a
 * rewarded ad finishes. Only the rewarded show passes this object as listener, so only that show
 * reaches the callbacks below.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using TMPro;

public class AdsManager : MonoBehaviour, IUnityAdsLoadListener, IUnityAdsShowListener
{
    private int CoinsToSave;
    private int coinstoadd;
    public GameObject Button;
    private void Start()
    {
        Advertisement.Initialize("YOUR_UNITY_GAME_ID");
    }
    public void PlayAd()
    {
        Advertisement.Show("Interstitial_Android");
    }
    public void PlayRewardedAd()
    {
        print("showing ad!!");
        Advertisement.Show("Rewarded_Android", this);
    }
    /// <summary>
    /// The load callbacks, and every show callback except completion, only print.
    /// </summary>
    public void OnUnityAdsAdLoaded(string placementId)
    {
        print("Loaded Rewarded!!");
    }
    public void OnUnityAdsFailedToLoad(string placementId, UnityAdsLoadError error, string message)
    {
        print("Rewarded failed to load");
    }
    public void OnUnityAdsShowClick(string placementId)
    {
        print("Rewarded clicked");
    }
    public void OnUnityAdsShowFailure(string placementId, UnityAdsShowError error, string message) 
    {
        print("Rewarded show failure");
    }
    public void OnUnityAdsShowStart(string placementId)
    {
        print("Rewarded show start");
    }
    public void OnUnityAdsShowComplete(string placementId, UnityAdsShowCompletionState showResult)
    {
        print("Rewarded show complete");

        // Hides the ad button, adds 5 to 14 coins (the int Range excludes 15) to the shared total,
        // and saves it. SavePlayer reads StateNameController.Coins, so the total is updated before
        // the call.
        Button.SetActive(false);
        coinstoadd = Random.Range(5, 15);
        StateNameController.Coins = StateNameController.Coins + coinstoadd;
        CoinsToSave = StateNameController.Coins;
        SavingSystem.SavePlayer(CoinsToSave);
    }
}
