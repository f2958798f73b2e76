// Stand-in for Unity Ads: the game sets the loaded placement ids and how the next ad ends.

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Finished,
        Skipped
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static readonly HashSet<string> loaded = new HashSet<string>();
        public static ShowResult result;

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
            options.resultCallback(result);
        }
    }
}
