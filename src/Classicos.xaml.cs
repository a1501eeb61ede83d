/*
 * Sets the back button's label from a language code, and opens a Menu page for the year of
 * whichever button is tapped, passing the same language along. Each year tap also requests an
 * interstitial ad, then tries to show it once navigation completes. The ad load is requested at
 * most once per page instance, guarded by a flag, while showing is attempted on every tap.
 */
using Plugin.MauiMTAdmob;
namespace CamisaBayern;

public partial class Classicos : ContentPage
{
	/// <summary>
	/// Set once the interstitial load has been requested and never reset, so later taps on this
	/// page skip reloading.
	/// </summary>
	bool anuncioCarregado;
	string idioma;
	/// <summary>
	/// The language code is kept in idioma and forwarded to every Menu page opened from here.
	/// </summary>
	public Classicos(string language)
	{
		InitializeComponent();
		idioma = language;	
		MontaTela();
	}

	private void MontaTela()
	{
		// Unrecognized codes, including null, fall through to the Portuguese default.
		if(idioma=="EN")
		{
			BotaoVoltar.Text = "Back";
		}
		else if(idioma=="ES")
		{
			BotaoVoltar.Text = "Volver";
		}
		else if(idioma=="IT")
		{
			BotaoVoltar.Text = "Tornare";
		}
		else if(idioma=="FR")
		{
			BotaoVoltar.Text = "Retour";
		}
		else if(idioma=="DE")
		{
			BotaoVoltar.Text = "Zurück";
		}
		else if(idioma=="JA")
		{
			BotaoVoltar.Text = "戻る";
		}
		else if(idioma=="ID")
		{
			BotaoVoltar.Text = "Kembali";
		}
		else if(idioma=="ZH")
		{
			BotaoVoltar.Text = "返回";
		}
		else
		{
			BotaoVoltar.Text = "Voltar";
		}
	}

	/// <summary>
	/// Called at the start of each year handler, before navigation begins.
	/// </summary>
	private void CarregaAnuncio()
	{
		if (anuncioCarregado==false)
		{
			CrossMauiMTAdmob.Current.LoadInterstitial("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
			anuncioCarregado = true;
		}
	}	
	async private void BotaoVoltar_Clicked(object sender, EventArgs e)
	{
		await Navigation.PopAsync();
	}

	async private void btn2013_Clicked(object sender, EventArgs e)
	{
		CarregaAnuncio();
		await Navigation.PushAsync(new Menu(2013,idioma));
		// Reached only after the awaited push finishes, so the ad shows over the new Menu page.
		CrossMauiMTAdmob.Current.ShowInterstitial();
	}
	async private void btn2012_Clicked(object sender, EventArgs e)
	{
		CarregaAnuncio();
		await Navigation.PushAsync(new Menu(2012, idioma));
		CrossMauiMTAdmob.Current.ShowInterstitial();
	}
	async private void btn2000_Clicked(object sender, EventArgs e)
	{
		CarregaAnuncio();
		await Navigation.PushAsync(new Menu(2000, idioma));
		CrossMauiMTAdmob.Current.ShowInterstitial();
	}
	async private void btn1998_Clicked(object sender, EventArgs e)
	{
		CarregaAnuncio();
		await Navigation.PushAsync(new Menu(1996, idioma));
		CrossMauiMTAdmob.Current.ShowInterstitial();
	}
	async private void btn1995_Clicked(object sender, EventArgs e)
	{
		CarregaAnuncio();
		await Navigation.PushAsync(new Menu(1995, idioma));
		CrossMauiMTAdmob.Current.ShowInterstitial();
	}
	async private void btn1981_Clicked(object sender, EventArgs e)
	{
		CarregaAnuncio();
		await Navigation.PushAsync(new Menu(1980, idioma));
		CrossMauiMTAdmob.Current.ShowInterstitial();
	}
	async private void btn2018_Clicked(object sender, EventArgs e)
	{
		CarregaAnuncio();
		await Navigation.PushAsync(new Menu(2018, idioma));
		CrossMauiMTAdmob.Current.ShowInterstitial();
	}

}
