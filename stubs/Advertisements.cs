// Stand-in for Unity Ads (UnityEngine.Advertisements): an ad is ready while the network is on,
// and showing it ends with the answer below. The host's unityads command or a test sets both.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool hasFill = true;
        public static ShowResult result = ShowResult.Finished;

        public static bool IsReady()
        {
            return hasFill && Application.internetReachability != NetworkReachability.NotReachable;
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            bool ready = IsReady();
            Console.WriteLine("Unity Ads: placement \"" + placementId + "\" " + (ready ? "shown" : "not ready"));
            showOptions.resultCallback?.Invoke(ready ? result : ShowResult.Failed);
        }
    }
}
