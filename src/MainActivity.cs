/*
 * Starts the app's launcher activity: after the base MAUI setup it initializes both ad libraries
 * with this activity, then switches the window to fullscreen.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Plugin.MauiMTAdmob;
using Plugin.MauiMTAdmob.Extra;

namespace CamisaBayern;

    /// <summary>
    /// The listed configuration changes, such as rotation or density, are handled without
    /// recreating the activity, so OnCreate and the ad setup do not run again for them.
    /// </summary>
    [Activity(Theme = "@style/Maui.SplashTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density, LaunchMode = LaunchMode.SingleTop)]
    public class MainActivity : MauiAppCompatActivity
    {
        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            CrossMauiMTAdmob.Current.Init(this, "ca-app-pub-0000000000000000~0000000000");
            Android.Gms.Ads.MobileAds.Initialize(this);
            this.Window.AddFlags(Android.Views.WindowManagerFlags.Fullscreen);
            this.Window.ClearFlags(Android.Views.WindowManagerFlags.ForceNotFullscreen);
    }
    }    
