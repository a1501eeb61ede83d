/*
 * Each test starts the app through Phones.Open, which begins on a new phone in one culture, taps
 * the given buttons and then clears Handset.Events. The test then checks the kit page as
 * Handheld.Screen prints it, or it taps Save or Share and checks the gallery folder, the share
 * sheet's copy and the ordered event log. Because Open clears the log after its taps, each
 * assertion on Events sees only what happened after the kit page opened. The expected screen
 * blocks are whole lines of Screen output, so changing a colour, font, size or view order in the
 * app changes these strings.
 */
using Android;
using Xunit;

namespace CamisaBayern.Tests;

public class KitTests
{
    /// <summary>
    /// This path is checked to be gone after sharing, and its file name matches the one the share
    /// sheet reports.
    /// </summary>
    static readonly string temporary = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "temp_image.jpg");

    [Fact]
    public void The_kit_page_takes_the_season_and_kit_colours_fonts_and_order()
    {
        string screen = Phones.Open("en-US", "2024/2025", "Home").Screen();
        // Contains matches these lines as one block, so they must appear next to each other and in
        // this order; for Home, the number entry comes before the name entry.
        Assert.Contains(
            """
            === Camisa (background #BE0000, full screen)
            label lbl_topo: FC Bayern München (#3D1925, font Bayern24 40)
            entry Entry_nro: 10 (#3D1925, font Bayern24 350)
            entry Entry_name: PUT YOUR NAME HERE (#3D1925, font Bayern24 30)
            """, screen);

        // A third kit that hides the title keeps the name above the number.
        screen = Phones.Open("es-ES", "Modelos Clásicos", "2013/2014", "Tercera").Screen();
        Assert.Contains(
            """
            === Camisa (background #1A4764, full screen)
            entry Entry_name: INTRODUZCA SU NOMBRE AQUI (#FFFFFF, font Bayern18 25)
            entry Entry_nro: 10 (#F03D26, font Bayern18 280)
            """, screen);
        // Under es-ES the save button reads Guardar, so button text follows CurrentCulture.
        Assert.Contains("button: Guardar", screen);
    }

    [Fact]
    public void Save_puts_the_picture_in_the_gallery_then_shows_the_alert_and_the_interstitial()
    {
        // German button texts: Auswärts is the away kit and Speichern is Save.
        var phone = Phones.Open("de-DE", "2024/2025", "Auswärts");
        phone.Type("Entry_name", "MÜLLER");
        phone.Type("Entry_nro", "25");
        phone.Tap("Speichern");

        // Single also proves that the Pictures folder holds exactly one file, because Phones.Start
        // gave this phone a new, empty storage folder.
        string picture = Assert.Single(Directory.GetFiles(Path.Combine(Handset.Storage, "Pictures")));
        // The name is screenshot_, then eight digits, an underscore, six digits and .jpg.
        Assert.Matches(@"^screenshot_\d{8}_\d{6}\.jpg$", Path.GetFileName(picture));
        // FF D8 is the JPEG start-of-image marker, so the bytes were encoded as JPEG.
        Assert.Equal([0xFF, 0xD8], File.ReadAllBytes(picture).Take(2));
        // Equal checks the whole log in order: the permission prompt comes before the gallery
        // insert, and the alert comes before the interstitial.
        Assert.Equal(
        [
            "permission: StorageWrite Granted",
            $"gallery: Pictures/{Path.GetFileName(picture)} (image/jpeg)",
            "alert: Sucesss: Hintergrund erfolgreich in der Galerie gespeichert. [OK]",
            "ads: show interstitial",
        ], Handset.Events);
        string screen = phone.Screen();
        Assert.Contains("label Label_nro: 25", screen);
        Assert.Contains("label Label_name: MÜLLER", screen);
        Assert.Contains("button: Teilen", screen);
        Assert.Contains("button: Zurück", screen);
        // After saving, the name and number are shown as labels instead of entries, and Save is
        // replaced by Share and Back.
        Assert.DoesNotContain("Speichern", screen);
    }

    [Fact]
    public void A_refused_permission_saves_nothing()
    {
        var phone = Phones.Open("en-US", "2023/2024", "Home");
        // This is set after Open, so only the Save tap meets the refused prompt; a refused
        // RequestAsync adds nothing to Handset.Granted.
        Handset.PromptAnswer = PermissionStatus.Denied;
        phone.Tap("Save");
        // The stub creates this folder only inside OpenOutputStream, so its absence shows that no
        // image was written.
        Assert.False(Directory.Exists(Path.Combine(Handset.Storage, "Pictures")));
        Assert.DoesNotContain(Handset.Events, e => e.StartsWith("gallery") || e.StartsWith("alert: Sucesss"));
    }

    [Fact]
    public void Share_hands_the_picture_over_deletes_it_and_resets_the_screen()
    {
        var phone = Phones.Open("de-DE", "2024/2025", "Auswärts");
        phone.Type("Entry_name", "MÜLLER");
        phone.Tap("Speichern");
        phone.Tap("Teilen");

        var shared = Assert.Single(Handset.Shared);
        // The share stub copies the file's bytes when it is called, so Data stays readable after
        // the file is deleted.
        Assert.Equal(("Share image", "temp_image.jpg", "image/jpeg"), (shared.Title, shared.FileName, shared.ContentType));
        Assert.Equal([0xFF, 0xD8], shared.Data.Take(2));
        Assert.False(File.Exists(temporary));
        string screen = phone.Screen();
        Assert.Contains("entry Entry_name: GEBEN SIE IHREN NAMEN HIER EIN", screen);
        Assert.Contains("entry Entry_nro: 10", screen);
        Assert.Contains("button: Speichern", screen);
        Assert.DoesNotContain("Teilen", screen);
    }

    [Fact]
    public void A_failed_share_alerts_and_makes_the_menu_the_root()
    {
        // Save is tapped inside Open, so the Share tap below runs from the saved screen.
        var phone = Phones.Open("en-US", "2022/2023", "Away", "Save");
        // A screen that has not been laid out gives no picture.
        Handset.ScreenWidth = 0;
        phone.Tap("Share");

        Assert.Contains("alert: Error: Ih Rapaz... something went wrong, restart your device and try again [OK]", Handset.Events);
        Assert.Empty(Handset.Shared);
        // This checks the window's root page itself, not the top of a navigation stack.
        Assert.IsType<Menu>(Microsoft.Maui.Controls.Application.Current!.Windows[0].Page);
        // These Away colours are the ones of the 2022/2023 menu.
        Assert.Contains("button: Away (#FFFFFF, text #A78E4B, border #A78E4B)", phone.Screen());
    }
}
