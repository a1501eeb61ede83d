// Stand-in for the ad plugin and the Google Mobile Ads SDK: no network and no ads; each request is
// kept in the phone's log, so a run can see what the app asked.
using Android;
using Android.Content;

namespace Plugin.MauiMTAdmob
{
    public static class CrossMauiMTAdmob
    {
        public static AdService Current { get; } = new();
    }

    public class AdService
    {
        public void Init(Context context, string appId) => Handset.Log($"ads: init {appId}");

        public void LoadInterstitial(string adUnitId) => Handset.Log($"ads: load interstitial {adUnitId}");

        public void ShowInterstitial() => Handset.Log("ads: show interstitial");
    }

    public static class MauiAppBuilderExtensions
    {
        public static MauiAppBuilder UseMauiMTAdmob(this MauiAppBuilder builder) => builder;
    }
}

namespace Plugin.MauiMTAdmob.Controls
{
    /// <summary>A banner: it shows its ad unit id where the ad would be.</summary>
    public class MTAdView : View
    {
        public string? AdsId { get; set; }
    }
}

namespace Plugin.MauiMTAdmob.Extra
{
    // MainActivity names this namespace and calls nothing in it; a namespace exists only with a type.
    static class Placeholder
    {
    }
}

namespace Android.Gms.Ads
{
    public static class MobileAds
    {
        public static void Initialize(Context context) => Handset.Log("ads: MobileAds initialized");
    }
}
