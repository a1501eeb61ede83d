/*
 * Builds a localized menu page for one year, with three kit buttons and a back button. The
 * constructor stores the year and the language code, then MontaTela sets button captions from the
 * language and recolors the away and third buttons from the year. Each kit button pushes a new
 * Camisa page carrying the same year and language plus the number 1, 2 or 3. The back button pops
 * the top page off the navigation stack.
 */
using Microsoft.Maui.Controls;

namespace CamisaBayern;

public partial class Menu : ContentPage
{
    /// <summary>
    /// This year selects the color scheme in MontaTela and is passed unchanged to every Camisa page
    /// opened from here.
    /// </summary>
    private int year;
    /// <summary>
    /// The language code is compared with ==, which is ordinal and case-sensitive, so "en" does not
    /// match "EN" and falls through to the final caption branch.
    /// </summary>
    private string language;
    /// <summary>
    /// Neither argument is validated here; an unknown language gets the fallback captions, and an
    /// unlisted year leaves the button colors untouched.
    /// </summary>
    public Menu(int ano, string idioma)
    {

        // This must run before MontaTela, because the named buttons that MontaTela edits exist
        // only after the XAML has been loaded.
        InitializeComponent();
        year = ano;
        language = idioma;
        MontaTela();
    }



    /// <summary>
    /// Sets captions first and colors second; the two steps are independent, so any language
    /// combines with any year.
    /// </summary>
    private void MontaTela()
    {

        // Only the exact codes EN, ES, IT, FR, DE, JA, ID and ZH have their own branch, and each
        // branch sets all four button texts.
        if (language == "EN")
        {

            btnHome.Text = "Home";
            btnAway.Text = "Away";
            btnThird.Text = "Third";
            BotaoVoltar.Text = "Back";
        }

        else if (language == "ES")
        {
            btnHome.Text = "Local";
            btnAway.Text = "Visitante";
            btnThird.Text = "Tercera";
            BotaoVoltar.Text = "Volver";
        }

        else if (language == "IT")
        {
            btnHome.Text = "Maglia Casa";
            btnAway.Text = "Maglia Trasferta";
            btnThird.Text = "Terza Maglia";
            BotaoVoltar.Text = "Tornare";
        }
        else if (language == "FR")
        {

            btnHome.Text = "Domicile";
            btnAway.Text = "Extérieur";
            btnThird.Text = "Troisième";
            BotaoVoltar.Text = "Retour";
        }

        else if (language == "DE")
        {

            btnHome.Text = "Heim";
            btnAway.Text = "Auswärts";
            btnThird.Text = "Drittes";
            BotaoVoltar.Text = "Zurück";
        }
        else if (language == "JA")
        {

            btnHome.Text = "ホーム";
            btnAway.Text = "アウェイ";
            btnThird.Text = "サード";
            BotaoVoltar.Text = "戻る";
        }

        else if (language == "ID")
        {

            btnHome.Text = "Kandang";
            btnAway.Text = "Tandang";
            btnThird.Text = "Ketiga";
            BotaoVoltar.Text = "Kembali";
        }
        else if (language == "ZH")
        {

            btnHome.Text = "主场";
            btnAway.Text = "客场";
            btnThird.Text = "第三";
            BotaoVoltar.Text = "返回";
        }
        else
        {
            // Any other value, including null, gets these captions, so every button always ends up
            // with text.
            btnHome.Text = "Tradicional";
            btnAway.Text = "Visitante";
            btnThird.Text = "Terceira";
            BotaoVoltar.Text = "Voltar";
        }


        // Only the listed years change colors, and only on btnAway and btnThird; btnHome keeps its
        // existing colors for every year. An unlisted year such as 2019 matches no case and leaves
        // all three buttons as they were.
        switch (year)
        {
            case 1980:
                // Three-digit hex such as #fff is shorthand for #ffffff.
                btnAway.BackgroundColor = Color.FromArgb("#fff");
                btnAway.BorderColor = Color.FromArgb("#B4040E");
                btnAway.TextColor = Color.FromArgb("#B4040E");
                btnThird.BackgroundColor = Color.FromArgb("#172530");
                btnThird.BorderColor = Color.FromArgb("#fff");
                btnThird.TextColor = Color.FromArgb("#fff");
                break;

            case 1995:
                btnAway.BackgroundColor = Color.FromArgb("#fff");
                btnAway.BorderColor = Color.FromArgb("#000");
                btnAway.TextColor = Color.FromArgb("#000");
                btnThird.BackgroundColor = Color.FromArgb("#FEAE1B");
                btnThird.BorderColor = Color.FromArgb("#000");
                btnThird.TextColor = Color.FromArgb("#000");
                break;

            case 2024:
                btnAway.BackgroundColor = Color.FromArgb("#252432");
                btnAway.BorderColor = Color.FromArgb("#DB877C");
                btnAway.TextColor = Color.FromArgb("#DB877C");
                btnThird.BackgroundColor = Color.FromArgb("#E1D4C9");
                btnThird.BorderColor = Color.FromArgb("#6B112B");
                btnThird.TextColor = Color.FromArgb("#6B112B");
                break;

            case 2023:
                btnAway.BackgroundColor = Color.FromArgb("#000");
                btnAway.BorderColor = Color.FromArgb("#9D1993");
                btnAway.TextColor = Color.FromArgb("#9D1993");
                btnThird.BackgroundColor = Color.FromArgb("#fff");
                btnThird.BorderColor = Color.FromArgb("#5D1B1D");
                btnThird.TextColor = Color.FromArgb("#5D1B1D");
                break;

            case 2022:
                btnAway.BackgroundColor = Color.FromArgb("#fff");
                btnAway.BorderColor = Color.FromArgb("#A78E4B");
                btnAway.TextColor = Color.FromArgb("#A78E4B");
                btnThird.BackgroundColor = Color.FromArgb("#434247");
                btnThird.BorderColor = Color.FromArgb("#F43B43");
                btnThird.TextColor = Color.FromArgb("#F43B43");
                break;

            case 2021:
                btnAway.BackgroundColor = Color.FromArgb("#000");
                btnAway.BorderColor = Color.FromArgb("#B0934D");
                btnAway.TextColor = Color.FromArgb("#B0934D");
                btnThird.BackgroundColor = Color.FromArgb("#fff");
                btnThird.BorderColor = Color.FromArgb("#E73739");
                btnThird.TextColor = Color.FromArgb("#000");
                break;

            case 2020:
                btnAway.BackgroundColor = Color.FromArgb("#DAD9DF");
                btnAway.BorderColor = Color.FromArgb("#FF4E1F");
                btnAway.TextColor = Color.FromArgb("#FF4E1F");
                btnThird.BackgroundColor = Color.FromArgb("#000");
                btnThird.BorderColor = Color.FromArgb("#fff");
                btnThird.TextColor = Color.FromArgb("#fff");
                break;


            case 2018:
                btnAway.BackgroundColor = Color.FromArgb("#C0D9CC");
                btnAway.BorderColor = Color.FromArgb("#3D4665");
                btnAway.TextColor = Color.FromArgb("#3D4665");
                btnThird.BackgroundColor = Color.FromArgb("#647A8C");
                btnThird.BorderColor = Color.FromArgb("#fff");
                btnThird.TextColor = Color.FromArgb("#fff");
                break;

            case 2013:
                btnAway.BackgroundColor = Color.FromArgb("#fff");
                btnAway.BorderColor = Color.FromArgb("#000");
                // Here the away text color differs from both the background and the border, so
                // text and border colors are set independently instead of being shared.
                btnAway.TextColor = Color.FromArgb("#4A2C21");
                btnThird.BackgroundColor = Color.FromArgb("#133F5A");
                btnThird.BorderColor = Color.FromArgb("#F03D26");
                btnThird.TextColor = Color.FromArgb("#fff");
                break;

            case 2012:
                btnAway.BackgroundColor = Color.FromArgb("#fff");
                btnAway.BorderColor = Color.FromArgb("#D60422");
                btnAway.TextColor = Color.FromArgb("#232E4D");
                btnThird.BackgroundColor = Color.FromArgb("#232E4D");
                btnThird.BorderColor = Color.FromArgb("#fff");
                btnThird.TextColor = Color.FromArgb("#fff");
                break;

            case 2000:
                btnAway.BackgroundColor = Color.FromArgb("#000");
                btnAway.BorderColor = Color.FromArgb("#fff");
                btnAway.TextColor = Color.FromArgb("#BF1717");
                btnThird.BackgroundColor = Color.FromArgb("#232E4D");
                btnThird.BorderColor = Color.FromArgb("#fff");
                btnThird.TextColor = Color.FromArgb("#fff");
                break;




        }


    }
    /// <summary>
    /// The third argument 1 selects the home kit; btnAway passes 2 and btnThird passes 3, and year
    /// and language are passed through as stored.
    /// </summary>
    private async void btnHome_Clicked(object sender, EventArgs e)
    {
        await Navigation.PushAsync(new Camisa(year, language, 1));
    }

    private async void btnAway_Clicked(object sender, EventArgs e)
    {
        await Navigation.PushAsync(new Camisa(year, language, 2));
    }

    private async void btnThird_Clicked(object sender, EventArgs e)
    {
        await Navigation.PushAsync(new Camisa(year, language, 3));
    }


    /// <summary>
    /// Removes the top page of the navigation stack, returning to the page below this menu.
    /// </summary>
    private async void BotaoVoltar_Clicked(object sender, EventArgs e)
    {
        await Navigation.PopAsync();
    }
}
