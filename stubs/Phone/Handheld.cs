// Stand-in for the phone: it starts the app as Android does (the [Application] class, then the
// MainLauncher activity), runs it on one main thread, and shows what a person sees.
using System.Collections.Concurrent;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.Reflection;
using System.Text;
using Android;
using Android.App;
using Android.Runtime;
using Plugin.MauiMTAdmob.Controls;

namespace Phone;

public sealed class Handheld
{
    readonly MainThread main = new();
    int reported;

    Handheld()
    {
    }

    public Activity Activity { get; private set; } = null!;

    /// <summary>The page on screen: the top of the navigation stack, or the root page.</summary>
    public Page Page => Microsoft.Maui.Controls.Application.Current!.Windows[0].Page is NavigationPage navigation
        ? navigation.CurrentPage
        : Microsoft.Maui.Controls.Application.Current.Windows[0].Page!;

    public static Handheld Start()
    {
        Handset.Reset();
        var phone = new Handheld();
        Type[] types = typeof(CamisaBayern.MauiProgram).Assembly.GetTypes();
        phone.main.Run(() =>
        {
            var application = (Android.App.Application)Activator.CreateInstance(
                types.Single(t => t.IsDefined(typeof(ApplicationAttribute))), IntPtr.Zero, JniHandleOwnership.DoNotTransfer)!;
            application.OnCreate();
            Type launcher = types.Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            phone.Activity = (Activity)Activator.CreateInstance(launcher)!;
            launcher.GetMethod("OnCreate", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(phone.Activity, [null]);
        });
        return phone;
    }

    public void Tap(string text)
    {
        var button = Shown(Page).OfType<Button>().FirstOrDefault(b => b.Text == text)
            ?? throw new InvalidOperationException($"no button '{text}' on screen");
        main.Run(button.SendClicked);
    }

    public void Type(string name, string text)
    {
        var entry = Shown(Page).OfType<Entry>().FirstOrDefault(e => NameOf(e) == name)
            ?? throw new InvalidOperationException($"no entry '{name}' on screen");
        main.Run(() => entry.Text = text);
    }

    /// <summary>What the phone showed since the last report, then the screen.</summary>
    public string Report()
    {
        var report = new StringBuilder();
        lock (Handset.Events)
        {
            foreach (string shown in Handset.Events.Skip(reported))
                report.AppendLine($"* {shown}");
            reported = Handset.Events.Count;
        }
        return report.Append(Screen()).ToString();
    }

    public string Screen()
    {
        var page = Page;
        var screen = new StringBuilder();
        string background = page.BackgroundImageSource is FileImageSource image ? image.File : page.BackgroundColor.ToHex();
        bool fullScreen = Activity.Window.Flags.HasFlag(Android.Views.WindowManagerFlags.Fullscreen);
        screen.AppendLine($"=== {page.GetType().Name} (background {background}{(fullScreen ? ", full screen" : "")})");
        foreach (var view in Shown(page))
        {
            string? line = view switch
            {
                Label label => $"label {NameOf(label)}: {label.Text} ({label.TextColor?.ToHex()}, font {label.FontFamily} {label.FontSize})",
                Entry entry => $"entry {NameOf(entry)}: {entry.Text} ({entry.TextColor?.ToHex()}, font {entry.FontFamily} {entry.FontSize})",
                Button button => $"button: {button.Text} ({button.BackgroundColor?.ToHex()}, text {button.TextColor?.ToHex()}, border {button.BorderColor?.ToHex()})",
                MTAdView banner => $"banner: {banner.AdsId}",
                _ => null,
            };
            if (line is not null)
                screen.AppendLine(line);
        }
        return screen.ToString();
    }

    /// <summary>The visible views of a page, in the order they stand on screen.</summary>
    static IEnumerable<Element> Shown(Element element)
    {
        if (element is VisualElement { IsVisible: false })
            yield break;
        yield return element;
        foreach (var child in ((IVisualTreeElement)element).GetVisualChildren().OfType<Element>())
            foreach (var view in Shown(child))
                yield return view;
    }

    /// <summary>A view's x:Name, found on the page that holds it.</summary>
    string NameOf(Element view)
    {
        var page = Page;
        return page.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
            .FirstOrDefault(f => ReferenceEquals(f.GetValue(page), view))?.Name ?? "";
    }

    /// <summary>
    /// The phone's main thread: it runs what the app posts to it, one piece at a time, and a
    /// command ends once the app has nothing left running.
    /// </summary>
    sealed class MainThread : SynchronizationContext
    {
        readonly BlockingCollection<(SendOrPostCallback Work, object? State)> queue = new();
        int running;

        public override void Post(SendOrPostCallback d, object? state) => queue.Add((d, state));

        public override void OperationStarted() => Interlocked.Increment(ref running);

        public override void OperationCompleted() => Interlocked.Decrement(ref running);

        /// <summary>
        /// Unlike Android's main looper, which keeps running, Run pumps only until the queue is
        /// empty and no operation is counted as running, and it throws after 30 seconds.
        /// </summary>
        public void Run(Action action)
        {
            var previous = Current;
            SetSynchronizationContext(this);
            try
            {
                Post(_ => action(), null);
                var clock = Stopwatch.StartNew();
                while (queue.Count > 0 || Volatile.Read(ref running) > 0)
                {
                    var left = TimeSpan.FromSeconds(30) - clock.Elapsed;
                    if (!queue.TryTake(out var next, left > TimeSpan.Zero ? left : TimeSpan.Zero))
                        throw new TimeoutException("the app is still busy after 30 s");
                    next.Work(next.State);
                }
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
        }
    }
}
