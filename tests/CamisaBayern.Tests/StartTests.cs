/*
 * These tests check the first screen and the ad start-up. MainPage's text follows CurrentCulture,
 * ru-RU gets the Portuguese strings, and each page down to the kit page shows its own banner id
 * and logs its own interstitial calls.
 */
using Android;
using Xunit;

namespace CamisaBayern.Tests;

public class StartTests
{
    [Fact]
    public void MainPage_follows_the_phone_language_and_falls_back_to_Portuguese()
    {
        string screen = Phones.Start("de-DE").Screen();
        Assert.StartsWith("=== MainPage (background #9C0714, full screen)", screen);
        Assert.Contains("Erstellen Sie personalisierte Hintergrundbilder", screen);
        Assert.Contains("button: 2024/2025", screen);
        Assert.Contains("button: 2020/2021", screen);
        Assert.Contains("button: Klassische Modelle", screen);

        // The test expects ru-RU to show the Portuguese text on MainPage.
        screen = Phones.Start("ru-RU").Screen();
        Assert.Contains("Crie papéis de parede personalizados", screen);
        Assert.Contains("button: Modelos Clássicos", screen);
    }

    [Fact]
    public void Ads_start_with_the_activity_and_each_page_shows_its_banner()
    {
        var phone = Phones.Start("en-US");
        // Start does not clear the log, so these are the two init calls made while the activity
        // starts.
        Assert.Equal(["ads: init ca-app-pub-0000000000000000~0000000000", "ads: MobileAds initialized"], Handset.Events);
        Assert.Contains("banner: BANNER_AD_UNIT_ID", phone.Screen());

        phone.Tap("Classic Models");
        Assert.Contains("banner: ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", phone.Screen());
        phone.Tap("2018/2019");
        Assert.Contains("banner: ca-app-pub-0000000000000000/0000000000", phone.Screen());
        phone.Tap("Home");
        Assert.Contains("banner: YOUR_BANNER_AD_UNIT_ID", phone.Screen());
        // After the two start-up entries, each of the three taps logs a load with a different unit
        // id; the first two taps are each followed by a show, and the Home tap is not.
        Assert.Equal(
        [
            "ads: load interstitial INTERSTITIAL_AD_UNIT_ID", "ads: show interstitial",
            "ads: load interstitial ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", "ads: show interstitial",
            "ads: load interstitial YOUR_INTERSTITIAL_AD_UNIT_ID",
        ], Handset.Events.Skip(2));
    }
}
