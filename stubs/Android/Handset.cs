// Stand-in for the phone itself: its screen, its shared storage, the answer its user gives to the
// system prompts, and what it showed (alerts, prompts, gallery and share sheet), kept so a run can
// see it.
namespace Android;

public static class Handset
{
    public static int ScreenWidth { get; set; } = 1080;
    public static int ScreenHeight { get; set; } = 2400;

    /// <summary>The folder that stands for the phone's shared storage, where the gallery lives.</summary>
    public static string Storage { get; set; } = Path.Combine(Path.GetTempPath(), "camisa-phone", "storage");

    /// <summary>What the user answers to a permission prompt: Allow, unless a test says otherwise.</summary>
    public static PermissionStatus PromptAnswer { get; set; } = PermissionStatus.Granted;

    public static HashSet<string> Granted { get; } = new();

    /// <summary>Files the share sheet got, each kept as a share target would keep it.</summary>
    public static List<(string Title, string FileName, string ContentType, byte[] Data)> Shared { get; } = new();

    public static List<string> Events { get; } = new();

    public static void Log(string text)
    {
        lock (Events)
            Events.Add(text);
    }

    /// <summary>A new phone: nothing granted, shared or shown yet.</summary>
    public static void Reset()
    {
        ScreenWidth = 1080;
        ScreenHeight = 2400;
        PromptAnswer = PermissionStatus.Granted;
        Granted.Clear();
        Shared.Clear();
        lock (Events)
            Events.Clear();
    }
}
