// Stand-in for the Heyzap ads SDK, an ad service that is not rebuilt here: starting it needs no
// account, and its ads are fetched by HZVideoAd and HZInterstitialAd.
namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;

        public static void start(string publisherId, int flags)
        {
        }
    }
}
