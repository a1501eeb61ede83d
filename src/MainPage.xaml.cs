/*
 * Builds the start page. On construction it picks its texts from the two-letter system language
 * code and keeps that code so each button handler can pass it on. Every button handler requests a
 * full-screen ad, awaits pushing the chosen page onto the navigation stack, and then asks the ad
 * plugin to show the ad over the new page.
 */
using Plugin.MauiMTAdmob;

namespace CamisaBayern;

public partial class MainPage : ContentPage
{
    /// <summary>
    /// Upper-case two-letter language code set by TraduzTela and handed to every page opened from
    /// here.
    /// </summary>
    String idioma;
    /// <summary>
    /// Set after the first load request, so later taps on this page instance do not request another
    /// load.
    /// </summary>
    bool anuncioCarregado = false;

    public MainPage()
    {
        InitializeComponent();

        // Must run after InitializeComponent, since it writes to the label and button created from
        // the XAML.
        TraduzTela();
    }

    /// <summary>
    /// Takes the first two characters of the upper-cased culture name, so "pt-BR" becomes "PT-BR"
    /// and then "PT".
    /// </summary>
    void TraduzTela()
    {
        //obtém o idioma do sistema
        idioma = System.Threading.Thread.CurrentThread.CurrentCulture.ToString().ToUpper().Substring(0, 2);

        //traduz a tela conforme o idioma do sistema
        if (idioma == "EN")
        {
            lbl_descricao.Text = "Create personalized wallpapers with your name and number on the Bayern Munich jersey!";
            btnClassicos.Text = "Classic Models";
        }
        else if (idioma == "ES")
        {
            lbl_descricao.Text = "¡Crea fondos de pantalla personalizados con tu nombre y número en la camiseta del Bayern de Múnich!";
            btnClassicos.Text = "Modelos Clásicos";
        }
        else if (idioma == "IT")
        {
            lbl_descricao.Text = "Crea sfondi personalizzati con il tuo nome e numero sulla maglia del Bayern Monaco!";
            btnClassicos.Text = "Modelli Classici";
        }
        else if (idioma == "FR")
        {
            lbl_descricao.Text = "Créez des fonds d'écran personnalisés avec votre nom et numéro sur le maillot du Bayern Munich!";
            btnClassicos.Text = "Modèles Classiques";
        }
        else if (idioma == "DE")
        {
            lbl_descricao.Text = "Erstellen Sie personalisierte Hintergrundbilder mit Ihrem Namen und Ihrer Nummer auf dem Bayern München Trikot!";
            btnClassicos.Text = "Klassische Modelle";
        }
        else if (idioma == "JA")
        {
            lbl_descricao.Text = "バイエルン・ミュンヘンのユニフォームにあなたの名前と番号を入れた壁紙を作成しましょう！";
            btnClassicos.Text = "クラシックモデル";
        }
        else if (idioma == "ID")
        {
            lbl_descricao.Text = "Buat wallpaper khusus dengan nama dan nomor Anda di jersey Bayern München!";
            btnClassicos.Text = "Model Klasik";
        }
        else if (idioma == "ZH")
        {
            lbl_descricao.Text = "在拜仁慕尼黑球衣上添加您的姓名和号码，创建个性化壁纸！";
            btnClassicos.Text = "经典款式";
        }
        else
        {
            // Portuguese is the fallback, reached by "PT" and by any code not matched above.
            lbl_descricao.Text = "Crie papéis de parede personalizados com seu nome e número na camisa do Bayern de Munique!";
            btnClassicos.Text = "Modelos Clássicos";
        }

    }

    /// <summary>
    /// The flag is set as soon as the load call returns, without waiting for the ad to arrive.
    /// </summary>
    void CarregaAnuncio()
    {
        //Carrega interstitial (anuncio em tela cheia)
        if (!anuncioCarregado)
        {
            CrossMauiMTAdmob.Current.LoadInterstitial("INTERSTITIAL_AD_UNIT_ID");
            anuncioCarregado = true;
        }
    }

    async void btn2024_Clicked(object sender, EventArgs e)
    {
        CarregaAnuncio();

        // Passes the season year and the kept language code to the new page; the ad is shown only
        // after this push completes.
        await Navigation.PushAsync(new Menu(2024, idioma));

        //mostra o anuncio que já foi carregado na mainpage
        CrossMauiMTAdmob.Current.ShowInterstitial();
    }

    async void btn2023_Clicked(object sender, EventArgs e)
    {
        CarregaAnuncio();

        // Same flow as the 2024 button, with only the year changed.
        await Navigation.PushAsync(new Menu(2023, idioma));

        //mostra o anuncio que já foi carregado na mainpage
        CrossMauiMTAdmob.Current.ShowInterstitial();
    }

    async void btn2022_Clicked(object sender, EventArgs e)
    {
        CarregaAnuncio();

        await Navigation.PushAsync(new Menu(2022, idioma));

        //mostra o anuncio que já foi carregado na mainpage
        CrossMauiMTAdmob.Current.ShowInterstitial();
    }

    async void btn2021_Clicked(object sender, EventArgs e)
    {
        CarregaAnuncio();

        await Navigation.PushAsync(new Menu(2021, idioma));

        //mostra o anuncio que já foi carregado na mainpage
        CrossMauiMTAdmob.Current.ShowInterstitial();
    }

    async void btn2020_Clicked(object sender, EventArgs e)
    {
        CarregaAnuncio();

        // Each year button differs only in the year given to Menu.
        await Navigation.PushAsync(new Menu(2020, idioma));

        //mostra o anuncio que já foi carregado na mainpage
        CrossMauiMTAdmob.Current.ShowInterstitial();
    }

    async void btnClassicos_Clicked(object sender, EventArgs e)
    {
        CarregaAnuncio();

        // Same flow as the year buttons, but the classic-models page receives only the language
        // code.
        await Navigation.PushAsync(new Classicos(idioma));

        //mostra o anuncio que já foi carregado na mainpage
        CrossMauiMTAdmob.Current.ShowInterstitial();
    }
}
