// Stand-in for the Unity Ads service, not the service: it shows no ad and only says which
// placement would show; a show with a listener starts and completes at once, as a watched ad does.
namespace UnityEngine.Advertisements
{
    public enum UnityAdsLoadError
    {
    }

    public enum UnityAdsShowError
    {
    }

    public enum UnityAdsShowCompletionState
    {
        COMPLETED,
    }

    public interface IUnityAdsLoadListener
    {
        void OnUnityAdsAdLoaded(string placementId);
        void OnUnityAdsFailedToLoad(string placementId, UnityAdsLoadError error, string message);
    }

    public interface IUnityAdsShowListener
    {
        void OnUnityAdsShowFailure(string placementId, UnityAdsShowError error, string message);
        void OnUnityAdsShowStart(string placementId);
        void OnUnityAdsShowClick(string placementId);
        void OnUnityAdsShowComplete(string placementId, UnityAdsShowCompletionState showCompletionState);
    }

    public static class Advertisement
    {
        public static void Initialize(string gameId)
        {
            Debug.Log("Ads initialized for " + gameId);
        }

        public static void Show(string placementId)
        {
            Debug.Log("Ad shown: " + placementId);
        }

        public static void Show(string placementId, IUnityAdsShowListener showListener)
        {
            Show(placementId);
            showListener.OnUnityAdsShowStart(placementId);
            showListener.OnUnityAdsShowComplete(placementId, UnityAdsShowCompletionState.COMPLETED);
        }
    }
}
