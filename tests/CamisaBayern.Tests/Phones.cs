using System.Globalization;
using Android;
using Phone;

// The app's statics (Application.Current, the ad plugin, the phone) are shared: one app at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CamisaBayern.Tests;

static class Phones
{
    /// <summary>Starts the app on a new phone in the given language, with an empty gallery.</summary>
    public static Handheld Start(string culture)
    {
        CultureInfo.CurrentCulture = new CultureInfo(culture);
        var phone = Handheld.Start();
        Handset.Storage = Directory.CreateTempSubdirectory("camisa-storage").FullName;
        return phone;
    }

    public static Handheld Open(string culture, params string[] taps)
    {
        var phone = Start(culture);
        foreach (string text in taps)
            phone.Tap(text);
        Handset.Events.Clear();
        return phone;
    }
}
