// Stand-in for MAUI's Android layer, which the net10.0 build of MAUI lacks: the application and
// activity that start the app, Platform, Permissions and Share, and what the real handlers do for
// the app's pages (navigation finished, alerts shown on the phone). The global types come before
// MAUI's own of the same name, whose net10.0 build throws.
using System.Reflection;
using Android;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Controls.Internals;

namespace Microsoft.Maui
{
    public abstract class MauiApplication : Android.App.Application
    {
        protected MauiApplication(IntPtr handle, JniHandleOwnership ownership)
            : base(handle, ownership)
        {
            Current = this;
        }

        public static MauiApplication Current { get; private set; } = null!;

        public IServiceProvider Services { get; private set; } = null!;

        public IApplication Application { get; private set; } = null!;

        protected abstract MauiApp CreateMauiApp();

        public override void OnCreate()
        {
            global::Platform.AppContext = this;
            Services = CreateMauiApp().Services;
            Application = Services.GetRequiredService<IApplication>();
            base.OnCreate();
        }
    }

    public class MauiAppCompatActivity : Android.App.Activity
    {
        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            global::Platform.CurrentActivity = this;
            // Android starts the app folder with the app, before any page runs.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
            var context = new MauiContext(new PhoneServices(MauiApplication.Current.Services));
            var window = MauiApplication.Current.Application.CreateWindow(new ActivationState(context));
            window.Handler = new ShownHandler(context);
        }
    }

    /// <summary>The app's services, and the alert subscription that MAUI's alert manager asks for.</summary>
    sealed class PhoneServices(IServiceProvider services) : IServiceProvider
    {
        static readonly Type subscription = typeof(Microsoft.Maui.Controls.Window).Assembly
            .GetType("Microsoft.Maui.Controls.Platform.IAlertManagerSubscription", true)!;

        public object? GetService(Type serviceType) => serviceType == subscription
            ? DispatchProxy.Create(subscription, typeof(AlertSheet))
            : services.GetService(serviceType);
    }

    /// <summary>Shows an alert on the phone and answers it with its one button.</summary>
    public class AlertSheet : DispatchProxy
    {
        protected override object? Invoke(MethodInfo? targetMethod, object?[]? args)
        {
            if (args?.Length > 1 && args[1] is AlertArguments alert)
            {
                Handset.Log($"alert: {alert.Title}: {alert.Message} [{alert.Cancel}]");
                alert.SetResult(false);
            }
            return null;
        }
    }

    /// <summary>
    /// What the real handlers do for a window and the pages it shows: each page shown gets a
    /// handler, and a navigation request is finished at once.
    /// </summary>
    sealed class ShownHandler(IMauiContext context) : IViewHandler
    {
        IElement? element;

        public IMauiContext? MauiContext { get; private set; } = context;
        public IView? VirtualView => element as IView;
        IElement? IElementHandler.VirtualView => element;
        public object? PlatformView => null;
        public object? ContainerView => null;
        public bool HasContainer { get; set; }

        public void SetMauiContext(IMauiContext mauiContext) => MauiContext = mauiContext;

        public void SetVirtualView(IElement view)
        {
            element = view;
            UpdateValue(nameof(IWindow.Content));
        }

        public void UpdateValue(string property)
        {
            if (element is IWindow window && property == nameof(IWindow.Content))
                Show(window.Content);
        }

        public void Invoke(string command, object? args = null)
        {
            if (args is NavigationRequest request)
            {
                foreach (var page in request.NavigationStack)
                    Show(page);
                ((IStackNavigation)element!).NavigationFinished(request.NavigationStack);
            }
        }

        void Show(IView? page)
        {
            if (page is not null && page.Handler is null)
                page.Handler = new ShownHandler(MauiContext!);
        }

        public void DisconnectHandler() => element = null;

        public Size GetDesiredSize(double widthConstraint, double heightConstraint) => Size.Zero;

        public void PlatformArrange(Rect frame)
        {
        }
    }
}

public static class Platform
{
    public static Android.App.Activity CurrentActivity { get; internal set; } = null!;

    public static Context AppContext { get; internal set; } = null!;
}

/// <summary>The system's permission prompts: a check answers what the phone holds; a request asks its user.</summary>
public static class Permissions
{
    public class StorageWrite
    {
    }

    public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : new() =>
        Task.FromResult(Handset.Granted.Contains(typeof(TPermission).Name) ? PermissionStatus.Granted : PermissionStatus.Denied);

    public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : new()
    {
        Handset.Log($"permission: {typeof(TPermission).Name} {Handset.PromptAnswer}");
        if (Handset.PromptAnswer == PermissionStatus.Granted)
            Handset.Granted.Add(typeof(TPermission).Name);
        return Task.FromResult(Handset.PromptAnswer);
    }
}

/// <summary>The share sheet: it keeps a copy of the file it got, as a share target would.</summary>
public static class Share
{
    public static Task RequestAsync(ShareFileRequest request)
    {
        var file = request.File!;
        Handset.Shared.Add((request.Title!, file.FileName, file.ContentType, File.ReadAllBytes(file.FullPath)));
        Handset.Log($"share: {request.Title}: {file.FileName} ({file.ContentType})");
        return Task.CompletedTask;
    }
}
