/*
 * These tests move through the app's pages by tapping button text in several cultures. They check
 * which page is on top, which the first line of Screen names by its type, along with the kit
 * buttons' colours and the ad calls logged on the way. Start leaves the two ad start-up entries in
 * the log, while Open clears them.
 */
using Android;
using Xunit;

namespace CamisaBayern.Tests;

public class NavigationTests
{
    [Fact]
    public void A_current_season_opens_its_menu_and_the_interstitial_is_loaded_once()
    {
        var phone = Phones.Start("de-DE");
        phone.Tap("2024/2025");
        string screen = phone.Screen();
        Assert.StartsWith("=== Menu", screen);
        Assert.Contains("button: Heim (#CE0920, text #FFFFFF, border #FFFFFF)", screen);
        Assert.Contains("button: Auswärts (#252432, text #DB877C, border #DB877C)", screen);
        Assert.Contains("button: Drittes (#E1D4C9, text #6B112B, border #6B112B)", screen);

        phone.Tap("Zurück");
        phone.Tap("2020/2021");
        Assert.Contains("button: Auswärts (#DAD9DF, text #FF4E1F, border #FF4E1F)", phone.Screen());
        // Skip(2) drops the start-up entries. Two seasons are opened, but only one load appears,
        // and each season tap logs a show.
        Assert.Equal(
            ["ads: load interstitial INTERSTITIAL_AD_UNIT_ID", "ads: show interstitial", "ads: show interstitial"],
            Handset.Events.Skip(2));
    }

    [Fact]
    public void Classic_models_open_the_menu_of_their_first_year()
    {
        var phone = Phones.Open("de-DE", "Klassische Modelle");
        // Classic models first show the Classicos page; a year tapped there then opens Menu.
        Assert.StartsWith("=== Classicos", phone.Screen());
        Assert.Contains("button: Zurück", phone.Screen());

        phone.Tap("1980/1981");
        string screen = phone.Screen();
        Assert.StartsWith("=== Menu", screen);
        Assert.Contains("button: Auswärts (#FFFFFF, text #B4040E, border #B4040E)", screen);
        Assert.Contains("button: Drittes (#172530, text #FFFFFF, border #FFFFFF)", screen);
    }

    [Fact]
    public void The_kit_buttons_open_home_away_and_third()
    {
        var phone = Phones.Open("en-US", "2024/2025");
        (string Button, string Background)[] kits = [("Home", "#BE0000"), ("Away", "away24.png"), ("Third", "#E1D4C9")];
        foreach (var kit in kits)
        {
            phone.Tap(kit.Button);
            Assert.StartsWith($"=== Camisa (background {kit.Background}", phone.Screen());
            phone.Tap("Back");
        }
    }

    [Fact]
    public void Back_returns_to_the_page_before()
    {
        // Each Back tap removes one page: Camisa, then Menu, then Classicos, leaving MainPage.
        var phone = Phones.Open("fr-FR", "Modèles Classiques", "2000/2001", "Troisième");
        Assert.StartsWith("=== Camisa", phone.Screen());
        phone.Tap("Retour");
        Assert.StartsWith("=== Menu", phone.Screen());
        phone.Tap("Retour");
        Assert.StartsWith("=== Classicos", phone.Screen());
        phone.Tap("Retour");
        Assert.StartsWith("=== MainPage", phone.Screen());
    }

    [Fact]
    public void A_Japanese_phone_gets_Japanese_past_MainPage()
    {
        // The season button reads the same in every culture, so this tap works before any Japanese
        // text is checked.
        var phone = Phones.Open("ja-JP", "2024/2025");
        string screen = phone.Screen();
        Assert.Contains("button: ホーム", screen);
        Assert.Contains("button: アウェイ", screen);
        Assert.Contains("button: サード", screen);
        Assert.Contains("button: 戻る", screen);

        phone.Tap("ホーム");
        Assert.Contains("entry Entry_name: ここに名前を入力してください", phone.Screen());
        phone.Tap("保存");
        // The alert title is the same text as under de-DE; only the message is translated.
        Assert.Contains("alert: Sucesss: 壁紙をギャラリーに保存しました。 [OK]", Handset.Events);
    }
}
