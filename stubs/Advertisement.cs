// Stand-in for Unity Ads: the game puts the loaded placement ids in Advertisement.loaded.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static readonly HashSet<string> loaded = new HashSet<string>();

        public static bool IsReady(string placementId = "video")
        {
            return loaded.Contains(placementId);
        }

        public static void Show(ShowOptions options)
        {
            Show("video", options);
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("Unity Ads " + placementId);
            options.resultCallback(ShowResult.Finished);
        }
    }
}
