// Stand-in for the ads SDK (UnityEngine.Advertisements): an ad is ready once the SDK is set up,
// and a shown ad counts as watched at once. No ad network is reached. See README.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool initialized;
        public static int shownCount;
        public static void Initialize(string gameId) { initialized = true; }
        public static bool IsReady(string placementId) { return initialized; }
        public static void Show(string placementId, ShowOptions options)
        {
            shownCount++;
            Debug.Log("Ad shown: " + placementId);
            if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
        }
    }
}
