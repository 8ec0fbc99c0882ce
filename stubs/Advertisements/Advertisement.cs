// Stand-in for Unity Ads (UnityEngine.Advertisements): no video is ever ready unless a test
// makes one ready with Advertisement.MakeReadyForTests; not the real SDK.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        private static readonly HashSet<string> s_aReady = new HashSet<string>();

        public static bool isInitialized { get; private set; }

        public static void Initialize(string gameId, bool testMode)
        {
            isInitialized = true;
        }

        public static bool IsReady(string placementId)
        {
            return isInitialized && s_aReady.Contains(placementId ?? "");
        }

        // A ready video is watched to the end: resultCallback(Finished), and it is no longer ready.
        // A video that is not ready answers resultCallback(Failed).
        public static void Show(string placementId, ShowOptions options)
        {
            bool ready = IsReady(placementId);
            if (ready)
            {
                s_aReady.Remove(placementId ?? "");
                Console.WriteLine("unity ads: " + placementId + " shown, watched to the end");
            }
            if (options != null && options.resultCallback != null)
                options.resultCallback(ready ? ShowResult.Finished : ShowResult.Failed);
        }

        // Test hook: one video of this placement becomes ready (it shows once, once initialized).
        public static void MakeReadyForTests(string placementId)
        {
            s_aReady.Add(placementId ?? "");
        }
    }
}
