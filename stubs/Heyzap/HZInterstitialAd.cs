// Stand-in for the Heyzap ads SDK's interstitial ad, an ad service that is not rebuilt here: available
// once fetched and used up when shown.
using UnityEngine.Advertisements;

namespace Heyzap
{
    public static class HZInterstitialAd
    {
        static readonly AdSlot ad = new AdSlot();

        /// <summary>Not the SDK's API: how many ads were shown.</summary>
        public static int Shown => ad.shown;

        public static void fetch()
        {
            ad.Load();
        }

        public static bool IsAvailable()
        {
            return ad.Ready;
        }

        public static void Show()
        {
            ad.Show();
        }
    }
}
