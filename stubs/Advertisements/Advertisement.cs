// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service that is not rebuilt here: an
// ad is ready once the service is initialised and is used up when shown.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static readonly AdSlot ad = new AdSlot();

        /// <summary>Not the service's API: how many ads were shown.</summary>
        public static int Shown => ad.shown;

        public static void Initialize(string gameId)
        {
            ad.Load();
        }

        public static bool IsReady()
        {
            return ad.Ready;
        }

        public static void Show()
        {
            ad.Show();
        }
    }
}
