namespace CamisaBayern;

public partial class App : Application
{
    public App()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The pages push and pop, so MainPage opens inside a NavigationPage.
    /// </summary>
    protected override Window CreateWindow(IActivationState? activationState)
    {
        return new Window(new NavigationPage(new MainPage()));
    }
}
