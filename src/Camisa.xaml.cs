/*
 * Builds a page that shows a kit wallpaper with an editable name and number, styled by season and
 * kit variant. The constructor stores a year, a language code and a kit number (1 home, 2 away, 3
 * third, per the case comments), loads an interstitial ad and resolves the screenshot service. It
 * then styles and translates the page: AjustaCores picks colors and may reorder the name and
 * number fields through InverterOrdem, AjustaFontes picks fonts and sizes, and TraduzTela sets the
 * localized texts. Share and Save both call PreparaPrint first, which swaps the editable entries
 * for labels and hides the controls so the screenshot shows only the kit. Share then restores the
 * editing state with ResetaTela.
 */
using Microsoft.Maui.Platform;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Plugin.MauiMTAdmob;

namespace CamisaBayern;

public partial class Camisa : ContentPage
{
    /// <summary>
    /// Resolved in the constructor from the app-wide service provider; GetService returns null when
    /// nothing is registered, and Btn_Share_Clicked checks for that before using it.
    /// </summary>
    private readonly IScreenshotService _screenshotService;

    /// <summary>
    /// Season value from the constructor; only the years listed in AjustaCores and AjustaFontes
    /// change anything, and any other value leaves colors, order and font families as they were.
    /// </summary>
    private int year;
    /// <summary>
    /// Language code that TraduzTela compares exactly and case-sensitively against EN, ES, IT, FR,
    /// DE and JA; it is also handed to Menu when sharing fails.
    /// </summary>
    private string idioma;

    /// <summary>
    /// Kit variant: 1, 2 and 3 select the home, away and third branches in AjustaCores, and any
    /// other value matches no inner case.
    /// </summary>
    private int tipoCamisa;

    /// <summary>
    /// Localized placeholder name written by TraduzTela and put back into Entry_name by ResetaTela,
    /// so TraduzTela must have run before any reset.
    /// </summary>
    private string defaultname;

    /// <summary>
    /// Localized text for the alert shown after a successful save; set only in TraduzTela.
    /// </summary>
    private string sucessMessage;

    /// <summary>
    /// The order of steps matters: InitializeComponent must create the named controls before the
    /// styling methods touch them, and TraduzTela must fill defaultname and sucessMessage before
    /// any button handler uses them.
    /// </summary>
    public Camisa(int ano, string language, int tipo)
	{
		InitializeComponent();

        year = ano;
        idioma = language;

        tipoCamisa = tipo;

        // The interstitial is loaded here so it is available when Btn_Save_Clicked calls
        // ShowInterstitial at the end of a save.
        CrossMauiMTAdmob.Current.LoadInterstitial("YOUR_INTERSTITIAL_AD_UNIT_ID");

        _screenshotService = MauiApplication.Current.Services.GetService<IScreenshotService>();
        // AjustaCores and AjustaFontes set disjoint properties (colors, visibility and child order
        // versus sizes, font families and header text), so swapping these two calls would give the
        // same page.
        AjustaCores();
        AjustaFontes();
        TraduzTela();
    }

    /// <summary>
    /// Share flow: hide the controls, capture, write a temporary JPEG, pass its path to the share
    /// call, delete it, then restore the editing view. When the service is null, nothing is
    /// captured and the page is only reset.
    /// </summary>
    private async void Btn_Share_Clicked(object sender, EventArgs e)
    {
        // Must come before the capture so the image contains labels with the typed text rather
        // than entry boxes, buttons and the ad.
        PreparaPrint();

        if (_screenshotService != null)
        {
            try
            {
                byte[] screenshotBytes = await _screenshotService.CaptureScreenshotAsync();
                // The file name is fixed, so WriteAllBytes overwrites the previous temporary file
                // in the local application data folder on every share.
                string tempFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "temp_image.jpg");
                File.WriteAllBytes(tempFilePath, screenshotBytes);
                // The delete waits for the awaited ShareImage call to finish, so the path stays
                // valid for as long as that call runs.
                await _screenshotService.ShareImage(tempFilePath, "image/jpeg");
                File.Delete(tempFilePath); // Cleanup temp file after sharing
            }
            catch
            {
                // Any exception from the capture, file writing or sharing ends up here: the user
                // is alerted and the application root is replaced by a new Menu built from the
                // same year and language.
                await DisplayAlert("Error", "Ih Rapaz... something went wrong, restart your device and try again",
                "OK");
                Application.Current.MainPage = new Menu(year, idioma);
            }
        }
        // Runs on success, after the failure path and when the service is null, putting the
        // entries back with the default name and number.
        ResetaTela();
    }

    /// <summary>
    /// Save flow: hide the controls, wait briefly, ask for storage write permission, and only when
    /// it is granted capture the screen and store it in the gallery. Share, Back and the ad are
    /// shown again afterwards, but ResetaTela is not called, so the labels with the typed text stay
    /// on screen and Entry_name, Entry_nro and Btn_Save stay hidden.
    /// </summary>
    private async void Btn_Save_Clicked(object sender, EventArgs e)
    {
        PreparaPrint();
        // Yields for 10 ms so the visibility changes made by PreparaPrint can be laid out before
        // the permission prompt and the capture.
        await Task.Delay(10);
        // A denied permission skips the capture entirely; the rest of the method still runs.
        bool saved = await RequestStoragePermissions();
        if (saved)
        {
            byte[] screenshotBytes = await _screenshotService.CaptureScreenshotAsync();
            // The yyyyMMdd_HHmmss stamp has one-second resolution, so two saves within the same
            // second produce the same file name.
            string fileName = $"screenshot_{DateTime.Now:yyyyMMdd_HHmmss}.jpg";
            await _screenshotService.SaveImageToGallery(screenshotBytes, fileName);
        }

        Btn_Share.IsVisible = true;
        Btn_Voltar.IsVisible = true;
        admob.IsVisible = true;
        // Without the permission nothing was saved, so there is no success to report.
        if (saved)
            await DisplayAlert("Sucesss", sucessMessage,
            "OK");
        // Reached on both outcomes; when the success alert is shown, the awaited DisplayAlert
        // returns only after it is dismissed, so the interstitial follows it.
        CrossMauiMTAdmob.Current.ShowInterstitial();
        
    }

    /// <summary>
    /// Returns by popping this page off the navigation stack, so it relies on the page having been
    /// pushed onto one.
    /// </summary>
    private async void Btn_Voltar_Clicked(object sender, EventArgs e)
    {
        await this.Navigation.PopAsync();
    }

    /// <summary>
    /// Checks the current StorageWrite status and prompts only when it is not already granted. The
    /// result is true only when the final status is Granted, so Denied, Restricted or Unknown all
    /// give false.
    /// </summary>
    private async Task<bool> RequestStoragePermissions()
    {
        var status = await Permissions.CheckStatusAsync<Permissions.StorageWrite>();
        if (status != PermissionStatus.Granted)
        {
            status = await Permissions.RequestAsync<Permissions.StorageWrite>();
        }

        return status == PermissionStatus.Granted;
    }

    /// <summary>
    /// Sets shared default sizes and header text, then overrides font families, and for some years
    /// sizes, per season. A year with no case keeps the sizes 350 and 30 and whatever font families
    /// the controls already have.
    /// </summary>
    private void AjustaFontes()
    {
        // Each entry and its label get the same size so the label shown in the capture matches the
        // entry it replaces.
        Entry_nro.FontSize = 350;
        Label_nro.FontSize = 350;
        Entry_name.FontSize = 30;
        Label_name.FontSize = 30;
        // Plain ASCII header text, replaced only by the 2023 and 2024 cases.
        lbl_topo.Text = "FC Bayern Munchen";


        // Only the year decides fonts; the kit variant plays no part here.
        switch (year)
        {
            case 1980:
                lbl_topo.FontFamily = "Bayern80";
                Entry_name.FontFamily = "Bayern80";
                Label_name.FontFamily = "Bayern80";
                Entry_nro.FontFamily = "Bayern80";
                Label_nro.FontFamily = "Bayern80";
                break;
            case 1995:
                lbl_topo.FontFamily = "Bayern90";
                Entry_name.FontFamily = "Bayern90";
                Label_name.FontFamily = "Bayern90";
                Entry_nro.FontFamily = "Bayern90";
                Label_nro.FontFamily = "Bayern90";
                break;
            case 2000:
                // 2000, 2012, 2013 and 2018 form one group: number 280, name 25, header 30, all in
                // Bayern18. lbl_topo.FontSize is set only in this group; elsewhere it keeps its
                // existing size.
                Entry_nro.FontSize = 280;
                Label_nro.FontSize = 280;
                Entry_name.FontSize = 25;
                Label_name.FontSize = 25;
                lbl_topo.FontSize = 30;
                lbl_topo.FontFamily = "Bayern18";
                Entry_name.FontFamily = "Bayern18";
                Label_name.FontFamily = "Bayern18";
                Entry_nro.FontFamily = "Bayern18";
                Label_nro.FontFamily = "Bayern18";
                break;

            case 2013:
                Entry_nro.FontSize = 280;
                Label_nro.FontSize = 280;
                Entry_name.FontSize = 25;
                Label_name.FontSize = 25;
                lbl_topo.FontSize = 30;
                lbl_topo.FontFamily = "Bayern18";
                Entry_name.FontFamily = "Bayern18";
                Label_name.FontFamily = "Bayern18";
                Entry_nro.FontFamily = "Bayern18";
                Label_nro.FontFamily = "Bayern18";
                break;

            case 2012:
                Entry_nro.FontSize = 280;
                Label_nro.FontSize = 280;
                Entry_name.FontSize = 25;
                Label_name.FontSize = 25;
                lbl_topo.FontSize = 30;
                lbl_topo.FontFamily = "Bayern18";
                Entry_name.FontFamily = "Bayern18";
                Label_name.FontFamily = "Bayern18";
                Entry_nro.FontFamily = "Bayern18";
                Label_nro.FontFamily = "Bayern18";
                break;

            case 2018:

                Entry_nro.FontSize = 280;
                Label_nro.FontSize = 280;
                Entry_name.FontSize = 25;
                Label_name.FontSize = 25;
                lbl_topo.FontSize = 30;
                lbl_topo.FontFamily = "Bayern18";
                Entry_name.FontFamily = "Bayern18";
                Label_name.FontFamily = "Bayern18";
                Entry_nro.FontFamily = "Bayern18";
                Label_nro.FontFamily = "Bayern18";
                break;

            
            case 2020:
                
                // 2020, 2021 and 2022 keep the default 350 and 30 sizes and only switch every
                // control to Bayern21.
                lbl_topo.FontFamily = "Bayern21";
                Entry_name.FontFamily = "Bayern21";
                Label_name.FontFamily = "Bayern21";
                Entry_nro.FontFamily = "Bayern21";
                Label_nro.FontFamily = "Bayern21";
                break;

            case 2021:
                lbl_topo.FontFamily = "Bayern21";
                Entry_name.FontFamily = "Bayern21";
                Label_name.FontFamily = "Bayern21";
                Entry_nro.FontFamily = "Bayern21";
                Label_nro.FontFamily = "Bayern21";
                break;

            case 2022:
                lbl_topo.FontFamily = "Bayern21";
                Entry_name.FontFamily = "Bayern21";
                Label_name.FontFamily = "Bayern21";
                Entry_nro.FontFamily = "Bayern21";
                Label_nro.FontFamily = "Bayern21";
                break;

            case 2023:
                // Only 2023 and 2024 use the spelling with ü, each with its own font family.
                lbl_topo.Text = "FC Bayern München";
                lbl_topo.FontFamily = "Bayern23";
                Entry_name.FontFamily = "Bayern23";
                Label_name.FontFamily = "Bayern23";
                Entry_nro.FontFamily = "Bayern23";
                Label_nro.FontFamily = "Bayern23";
                break;

            case 2024:
                lbl_topo.Text = "FC Bayern München";
                lbl_topo.FontFamily = "Bayern24";
                Entry_name.FontFamily = "Bayern24";
                Label_name.FontFamily = "Bayern24";
                Entry_nro.FontFamily = "Bayern24";
                Label_nro.FontFamily = "Bayern24";
                break;
                
        }
    }
    /// <summary>
    /// Chooses the background and text colors from the year and kit variant, and for most
    /// combinations calls InverterOrdem to put the number above the name. For 1980, 1995, 2000,
    /// 2012, 2018, 2023 and 2024 the reordering happens before the inner switch, so it applies even
    /// to a kit value with no case. For 2013, 2020, 2021 and 2022 it happens only in the home and
    /// away branches; their third kit keeps the original order and hides lbl_topo instead of
    /// coloring it.
    /// </summary>
    private void AjustaCores()
    {
        switch (year)
        {
            case 1980:

                // Called before the inner switch, so 1980 reorders for every kit value, including
                // values outside 1 to 3.
                InverterOrdem();
                switch (tipoCamisa)
                {
                    case 1: //Home

                        // Each case colors both entries and both labels alike, so the editing view
                        // and the captured label view use the same color.
                        BackgroundColor = Color.FromArgb("#B4040E");
                        lbl_topo.TextColor = Color.FromArgb("#fff");
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;

                    case 2:// Away

                        BackgroundColor = Color.FromArgb("#fff");
                        lbl_topo.TextColor = Color.FromArgb("#B4040E");
                        Entry_name.TextColor = Color.FromArgb("#B4040E");
                        Label_name.TextColor = Color.FromArgb("#B4040E");
                        Entry_nro.TextColor = Color.FromArgb("#B4040E");
                        Label_nro.TextColor = Color.FromArgb("#B4040E");

                        break;

                    case 3: //Third

                        BackgroundColor = Color.FromArgb("#172530");
                        lbl_topo.TextColor = Color.FromArgb("#fff");
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");

                        break;

                }        

                break;

            case 1995:


                InverterOrdem();
                switch (tipoCamisa)
                {
                    case 1: //Home

                        // One of three kits, with 2000 away and 2024 away, that sets
                        // BackgroundImageSource instead of BackgroundColor; the file name string
                        // converts implicitly to an ImageSource.
                        BackgroundImageSource = "home95.png";
                        lbl_topo.TextColor = Color.FromArgb("#fff");
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;

                    case 2:// Away

                        BackgroundColor = Color.FromArgb("#fff");
                        lbl_topo.TextColor = Color.FromArgb("#000");
                        Entry_name.TextColor = Color.FromArgb("#000");
                        Label_name.TextColor = Color.FromArgb("#000");
                        Entry_nro.TextColor = Color.FromArgb("#000");
                        Label_nro.TextColor = Color.FromArgb("#000");

                        break;

                   
                    case 3: //Third
                        BackgroundColor = Color.FromArgb("#FEAE1B");
                        lbl_topo.TextColor = Color.FromArgb("#000");
                        Entry_name.TextColor = Color.FromArgb("#000");
                        Label_name.TextColor = Color.FromArgb("#000");
                        Entry_nro.TextColor = Color.FromArgb("#000");
                        Label_nro.TextColor = Color.FromArgb("#000");
                        break;

                }

                break;

            case 2000:
                InverterOrdem();
                switch (tipoCamisa)
                {
                    case 1:
                        BackgroundColor = Color.FromArgb("#D60422");
                        lbl_topo.TextColor = Color.FromArgb("#fff");
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                       break;

                    case 2:
                        BackgroundImageSource = "away00.png";
                        lbl_topo.TextColor = Color.FromArgb("#232E4D");
                        Entry_name.TextColor = Color.FromArgb("#232E4D");
                        Label_name.TextColor = Color.FromArgb("#232E4D");
                        Entry_nro.TextColor = Color.FromArgb("#232E4D");
                        Label_nro.TextColor = Color.FromArgb("#232E4D");
                        break;

                    case 3:
                        BackgroundColor = Color.FromArgb("#232E4D");
                        lbl_topo.TextColor = Color.FromArgb("#fff");
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;

                }
                
                break;

            case 2013:
                // 2013 does not reorder up front; InverterOrdem is called only inside the home and
                // away cases.
                switch (tipoCamisa)
                {
                    case 1:
                        InverterOrdem();
                        BackgroundColor = Color.FromArgb("#DF0000");
                        lbl_topo.TextColor = Color.FromArgb("#fff");
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;

                    case 2:
                        InverterOrdem();
                        BackgroundColor = Color.FromArgb("#fff");
                        lbl_topo.TextColor = Color.FromArgb("#4A2C21");
                        Entry_name.TextColor = Color.FromArgb("#4A2C21");
                        Label_name.TextColor = Color.FromArgb("#4A2C21");
                        Entry_nro.TextColor = Color.FromArgb("#4A2C21");
                        Label_nro.TextColor = Color.FromArgb("#4A2C21");
                        break;

                    case 3:
                        BackgroundColor = Color.FromArgb("#1A4764");
                        // Hiding lbl_topo removes the header from the captured image, and nothing
                        // on this page makes it visible again.
                        lbl_topo.IsVisible = false;
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        // In this third kit the number gets a different color from the name; 2021
                        // third does the same.
                        Entry_nro.TextColor = Color.FromArgb("#F03D26");
                        Label_nro.TextColor = Color.FromArgb("#F03D26");
                        break;

                }
           
                break;

            case 2012:

                InverterOrdem();
                switch (tipoCamisa)
                {
                    case 1:
                        BackgroundColor = Color.FromArgb("#BA0A13");
                        lbl_topo.TextColor = Color.FromArgb("#F0DAAB");
                        Entry_name.TextColor = Color.FromArgb("#F0DAAB");
                        Label_name.TextColor = Color.FromArgb("#F0DAAB");
                        Entry_nro.TextColor = Color.FromArgb("#F0DAAB");
                        Label_nro.TextColor = Color.FromArgb("#F0DAAB");
                        break;

                    case 2:
                        BackgroundColor = Color.FromArgb("#fff");
                        lbl_topo.TextColor = Color.FromArgb("#FF5122");
                        Entry_name.TextColor = Color.FromArgb("#FF5122");
                        Label_name.TextColor = Color.FromArgb("#FF5122");
                        Entry_nro.TextColor = Color.FromArgb("#FF5122");
                        Label_nro.TextColor = Color.FromArgb("#FF5122");
                        break;

                    case 3:
                        BackgroundColor = Color.FromArgb("#000");
                        lbl_topo.TextColor = Color.FromArgb("#fff");
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;

                }
                break;

            case 2018:
                InverterOrdem();
                switch (tipoCamisa)
                {
                    case 1:
                        lbl_topo.TextColor = Color.FromArgb("#fff");
                        BackgroundColor = Color.FromArgb("#C80328");
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;

                    case 2:
                        BackgroundColor = Color.FromArgb("#C0D9CC");
                        lbl_topo.TextColor = Color.FromArgb("#3D4665");
                        Entry_name.TextColor = Color.FromArgb("#3D4665");
                        Label_name.TextColor = Color.FromArgb("#3D4665");
                        Entry_nro.TextColor = Color.FromArgb("#3D4665");
                        Label_nro.TextColor = Color.FromArgb("#3D4665");
                        break;

                    case 3:
                        BackgroundColor = Color.FromArgb("#647A8C");
                        lbl_topo.TextColor = Color.FromArgb("#fff");
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;

                }
                break;

            case 2020:
                
                // As with 2013, reordering here depends on the kit: home and away call
                // InverterOrdem, the third kit does not.
                switch (tipoCamisa)
                {
                    case 1:
                        InverterOrdem();
                        BackgroundColor = Color.FromArgb("#EB1436");
                        lbl_topo.TextColor = Color.FromArgb("#fff");
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;

                    case 2:
                        InverterOrdem();
                        BackgroundColor = Color.FromArgb("#DAD9DF");
                        lbl_topo.TextColor = Color.FromArgb("#FF4E1F");
                        Entry_name.TextColor = Color.FromArgb("#FF4E1F");
                        Label_name.TextColor = Color.FromArgb("#FF4E1F");
                        Entry_nro.TextColor = Color.FromArgb("#FF4E1F");
                        Label_nro.TextColor = Color.FromArgb("#FF4E1F");
                        break;

                    case 3:
                        BackgroundColor = Color.FromArgb("#000");
                        // Third kit: black background, header hidden, name and number both in the
                        // same color, original field order kept.
                        lbl_topo.IsVisible = false;
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;

                }
                break;

            case 2021:
                

                switch (tipoCamisa)
                {
                    case 1:
                        InverterOrdem();
                        BackgroundColor = Color.FromArgb("#930616");
                        lbl_topo.TextColor = Color.FromArgb("#fff");
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;

                    case 2:
                        InverterOrdem();
                        BackgroundColor = Color.FromArgb("#000");
                        lbl_topo.TextColor = Color.FromArgb("#B0934D");
                        Entry_name.TextColor = Color.FromArgb("#B0934D");
                        Label_name.TextColor = Color.FromArgb("#B0934D");
                        Entry_nro.TextColor = Color.FromArgb("#B0934D");
                        Label_nro.TextColor = Color.FromArgb("#B0934D");
                        break;

                    case 3:
                        BackgroundColor = Color.FromArgb("#fff");
                        // Third kit for 2021: header hidden and order kept, with the number
                        // colored differently from the name.
                        lbl_topo.IsVisible = false;
                        Entry_name.TextColor = Color.FromArgb("#000");
                        Label_name.TextColor = Color.FromArgb("#000");
                        Entry_nro.TextColor = Color.FromArgb("#E73739");
                        Label_nro.TextColor = Color.FromArgb("#E73739");
                        break;

                }
                break;


            case 2022:
                // 2022 follows the same pattern as 2020 and 2021: reordering only for home and
                // away.
                switch (tipoCamisa)
                {
                    case 1:
                        InverterOrdem();
                        BackgroundColor = Color.FromArgb("#CE091B");
                        lbl_topo.TextColor = Color.FromArgb("#fff");
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;

                    case 2:
                        InverterOrdem();
                        BackgroundColor = Color.FromArgb("#fff");
                        lbl_topo.TextColor = Color.FromArgb("#A78E4B");
                        Label_name.TextColor = Color.FromArgb("#A78E4B");
                        Entry_nro.TextColor = Color.FromArgb("#A78E4B");
                        Entry_name.TextColor = Color.FromArgb("#A78E4B");
                        Label_nro.TextColor = Color.FromArgb("#A78E4B");
                        break;

                    case 3:
                        BackgroundColor = Color.FromArgb("#434247");
                        // Unlike the other hidden-header kits, this one colors the name and the
                        // number alike.
                        lbl_topo.IsVisible = false;
                        Entry_name.TextColor = Color.FromArgb("#F43B43");
                        Label_name.TextColor = Color.FromArgb("#F43B43");
                        Entry_nro.TextColor = Color.FromArgb("#F43B43");
                        Label_nro.TextColor = Color.FromArgb("#F43B43");
                        break;

                }
                break;


            case 2023:
                // 2023 and 2024 reorder for every kit value and keep the header visible in all
                // three cases.
                InverterOrdem();
                switch (tipoCamisa)
                {
                    case 1:
                        BackgroundColor = Color.FromArgb("#fff");
                        lbl_topo.TextColor = Color.FromArgb("#F7212D");
                        Entry_name.TextColor = Color.FromArgb("#F7212D");
                        Label_name.TextColor = Color.FromArgb("#F7212D");
                        Entry_nro.TextColor = Color.FromArgb("#F7212D");
                        Label_nro.TextColor = Color.FromArgb("#F7212D");
                        break;

                    case 2:
                        BackgroundColor = Color.FromArgb("#000");
                        lbl_topo.TextColor = Color.FromArgb("#9D1993");
                        Entry_name.TextColor = Color.FromArgb("#9D1993");
                        Label_name.TextColor = Color.FromArgb("#9D1993");
                        Entry_nro.TextColor = Color.FromArgb("#9D1993");
                        Label_nro.TextColor = Color.FromArgb("#9D1993");
                        break;

                    case 3:
                        BackgroundColor = Color.FromArgb("#fff");
                        lbl_topo.TextColor = Color.FromArgb("#5D1B1D");
                        Entry_name.TextColor = Color.FromArgb("#5D1B1D");
                        Label_name.TextColor = Color.FromArgb("#5D1B1D");
                        Entry_nro.TextColor = Color.FromArgb("#5D1B1D");
                        Label_nro.TextColor = Color.FromArgb("#5D1B1D");
                        break;

                }

                break;

            case 2024:
                InverterOrdem();
                switch (tipoCamisa)
                {
                    case 1:
                        BackgroundColor = Color.FromArgb("#BE0000");
                        lbl_topo.TextColor = Color.FromArgb("#3D1925");
                        Entry_name.TextColor = Color.FromArgb("#3D1925");
                        Label_name.TextColor = Color.FromArgb("#3D1925");
                        Entry_nro.TextColor = Color.FromArgb("#3D1925");
                        Label_nro.TextColor = Color.FromArgb("#3D1925");
                        break;

                    case 2:
                        BackgroundImageSource = "away24.png";
                        lbl_topo.TextColor = Color.FromArgb("#DB877C");
                        Entry_name.TextColor = Color.FromArgb("#DB877C");
                        Label_name.TextColor = Color.FromArgb("#DB877C");
                        Entry_nro.TextColor = Color.FromArgb("#DB877C");
                        Label_nro.TextColor = Color.FromArgb("#DB877C");
                        break;

                    case 3:
                        BackgroundColor = Color.FromArgb("#E1D4C9");
                        lbl_topo.TextColor = Color.FromArgb("#6B112B");
                        Entry_name.TextColor = Color.FromArgb("#6B112B");
                        Label_name.TextColor = Color.FromArgb("#6B112B");
                        Entry_nro.TextColor = Color.FromArgb("#6B112B");
                        Label_nro.TextColor = Color.FromArgb("#6B112B");
                        break;

                }

                break;

        }
    }

    /// <summary>
    /// Puts the page into capture mode: copies each entry's text into its label, shows the labels
    /// instead of the entries, and hides the ad and all three buttons. The copy happens on every
    /// call, so the labels always show the latest typed values.
    /// </summary>
    private void PreparaPrint()
    {
        Entry_nro.IsVisible = false;
        Entry_name.IsVisible = false;
        Label_name.IsVisible = true;
        Label_nro.IsVisible = true;
        Label_name.Text = Entry_name.Text;
        Label_nro.Text = Entry_nro.Text;

        admob.IsVisible = false;
        Btn_Save.IsVisible = false;
        Btn_Share.IsVisible = false;
        Btn_Voltar.IsVisible = false;
    }

    /// <summary>
    /// Undoes PreparaPrint and also resets the content: the name returns to defaultname and the
    /// number to "10", so typed values are gone after a share. Btn_Share is left hidden while
    /// Btn_Save and Btn_Voltar are shown.
    /// </summary>
    private void ResetaTela()
    {
        Entry_nro.IsVisible = true;
        Entry_name.IsVisible = true;
        Label_name.IsVisible = false;
        Label_nro.IsVisible = false;
        Entry_name.Text = defaultname;
        Entry_nro.Text = "10";

        admob.IsVisible = true;
        Btn_Save.IsVisible = true;
        Btn_Share.IsVisible = false;
        Btn_Voltar.IsVisible = true;
    }

    /// <summary>
    /// Removes the four name and number controls and re-adds them number first, so they end up as
    /// the last four children in the order Entry_nro, Label_nro, Entry_name, Label_name. Any other
    /// children of StackModerno keep their place ahead of them, and calling it again yields the
    /// same order.
    /// </summary>
    private void InverterOrdem()
    {
        StackModerno.Children.Remove(Entry_name);
        StackModerno.Children.Remove(Label_name);
        StackModerno.Children.Remove(Entry_nro);
        StackModerno.Children.Remove(Label_nro);

        StackModerno.Children.Add(Entry_nro);
        StackModerno.Children.Add(Label_nro);
        StackModerno.Children.Add(Entry_name);
        StackModerno.Children.Add(Label_name);
    }

    /// <summary>
    /// Sets the button texts, defaultname, the starting text of Entry_name and the success message
    /// for the language in idioma. Matching is exact and case-sensitive, so "en", null or any
    /// unlisted code falls to the final branch.
    /// </summary>
    private void TraduzTela() 
    {
        if (idioma == "EN")
        {
            Btn_Save.Text = "Save";
            Btn_Share.Text = "Share";
            Btn_Voltar.Text = "Back";

            defaultname = "PUT YOUR NAME HERE";
            Entry_name.Text = defaultname;
            sucessMessage = "Wallpaper saved to gallery successfully.";
        }

        else if (idioma == "ES")
        {
            Btn_Save.Text = "Guardar";
            Btn_Share.Text = "Compartir";
            Btn_Voltar.Text = "Volver";

            defaultname = "INTRODUZCA SU NOMBRE AQUI";
            Entry_name.Text = defaultname;
            sucessMessage = "Fondo de pantalla guardado en la galería con éxito.";
        }

        else if (idioma == "IT")
        {
            Btn_Save.Text = "Salva";
            Btn_Share.Text = "Condividi";
            Btn_Voltar.Text = "Tornare";

            defaultname = "INSERISCI QUI IL TUO NOME";
            Entry_name.Text = defaultname;
            sucessMessage = "Sfondo salvato correttamente nella galleria.";
        }

        else if (idioma == "FR")
        {
            Btn_Save.Text = "Enregistrer";
            Btn_Share.Text = "Partager";
            Btn_Voltar.Text = "Retour";

            defaultname = "INSCRIVEZ VOTRE NOM ICI";
            Entry_name.Text = defaultname;
            sucessMessage = "Fond d'écran enregistré dans la galerie avec succès.";
        }

        else if (idioma == "DE")
        {
            Btn_Save.Text = "Speichern";
            Btn_Share.Text = "Teilen";
            Btn_Voltar.Text = "Zurück";

            defaultname = "GEBEN SIE IHREN NAMEN HIER EIN";
            Entry_name.Text = defaultname;
            sucessMessage = "Hintergrund erfolgreich in der Galerie gespeichert.";
        }

        else if (idioma == "JA")
        {
            Btn_Save.Text = "保存";
            Btn_Share.Text = "共有";
            Btn_Voltar.Text = "戻る";

            defaultname = "ここに名前を入力してください";
            Entry_name.Text = defaultname;
            sucessMessage = "壁紙をギャラリーに保存しました。";
        }

        else
        {
            // Fallback texts, used for every code not matched by the branches above.
            Btn_Save.Text = "Salvar";
            Btn_Share.Text = "Compartilhar";
            Btn_Voltar.Text = "Voltar";

            defaultname = "DIGITE SEU NOME AQUI";
            Entry_name.Text = defaultname;
            sucessMessage = "Fundo de tela salvo na galeria com sucesso.";
        }
    }
    
}
