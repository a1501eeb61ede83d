/*
 * Configures the app at startup: registers the app class, the ad plugin, the bundled fonts under
 * short aliases and the screenshot service, then builds the app.
 */
using Microsoft.Extensions.Logging;
using Plugin.MauiMTAdmob;

namespace CamisaBayern;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder
            .UseMauiApp<App>()
            .UseMauiMTAdmob()
            .ConfigureFonts(fonts =>
            {
                fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
                fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
                // Each file is registered under the alias given second; layouts pick a jersey font
                // by that alias, and the file name must match the bundled font.
                fonts.AddFont("BayernMunchen80.ttf", "Bayern80");
                fonts.AddFont("BayernMuchen90.otf", "Bayern90");
                fonts.AddFont("BayernMunchen18-19.ttf", "Bayern18");
                fonts.AddFont("BayernMunchen21-22.otf", "Bayern21");
                fonts.AddFont("BayernMunich23-24.ttf", "Bayern23");
                fonts.AddFont("BayernMunchen24-25.ttf", "Bayern24");
            });

        // Registrar o serviço de screenshot do Android
        builder.Services.AddSingleton<IScreenshotService, Platforms.Android.ScreenshotService>();

        // The screenshot service was registered as a singleton, so every consumer resolving
        // IScreenshotService shares one instance.
        return builder.Build();
    }
}
