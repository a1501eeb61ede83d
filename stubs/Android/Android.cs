// Stand-in for the Android platform: the types and members that the app calls, doing their work on
// this machine. Numeric values are Android's own.
using SkiaSharp;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }

    public enum BuildVersionCodes
    {
        Q = 29,
        UpsideDownCake = 34,
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// This is always API 34 here, whatever the app checks; on a real phone SdkInt is the
            /// device's own API level.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.UpsideDownCake;
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenLayout = 0x100,
        UiMode = 0x200,
        ScreenSize = 0x400,
        SmallestScreenSize = 0x800,
        Density = 0x1000,
    }

    public enum LaunchMode
    {
        SingleTop = 1,
    }
}

namespace Android.Content
{
    public class Context
    {
        static readonly ContentResolver resolver = new();

        public ContentResolver ContentResolver => resolver;
    }

    public class ContentValues
    {
        internal Dictionary<string, string> Values { get; } = new();

        public void Put(string key, string value) => Values[key] = value;
    }

    /// <summary>The media store: an inserted image is a file under its relative path in the phone's storage.</summary>
    public class ContentResolver
    {
        readonly Dictionary<string, string> files = new();

        public Android.Net.Uri Insert(Android.Net.Uri uri, ContentValues values)
        {
            string relative = Path.Combine(values.Values[Android.Provider.MediaStore.IMediaColumns.RelativePath], values.Values[Android.Provider.MediaStore.IMediaColumns.DisplayName]);
            var item = new Android.Net.Uri($"{uri}/{files.Count + 1}");
            files[item.ToString()] = Path.Combine(Handset.Storage, relative);
            Handset.Log($"gallery: {relative} ({values.Values[Android.Provider.MediaStore.IMediaColumns.MimeType]})");
            return item;
        }

        public Stream OpenOutputStream(Android.Net.Uri uri)
        {
            string path = files[uri.ToString()];
            Directory.CreateDirectory(Path.GetDirectoryName(path)!);
            return File.Create(path);
        }
    }
}

namespace Android.Net
{
    public class Uri
    {
        readonly string text;

        internal Uri(string text) => this.text = text;

        public override string ToString() => text;
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        public interface IMediaColumns
        {
            const string DisplayName = "_display_name";
            const string MimeType = "mime_type";
            const string RelativePath = "relative_path";
        }

        public static class Images
        {
            public static class Media
            {
                public static Android.Net.Uri ExternalContentUri { get; } = new("content://media/external/images/media");
            }
        }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string? Theme { get; set; }
        public bool MainLauncher { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
    }

    public class Application : Android.Content.Context
    {
        /// <summary>
        /// Both arguments are ignored here; in Xamarin.Android this constructor wraps the Java
        /// object behind the handle.
        /// </summary>
        public Application(IntPtr handle, Android.Runtime.JniHandleOwnership ownership)
        {
        }

        public virtual void OnCreate()
        {
        }
    }

    public class Activity : Android.Content.Context
    {
        public Android.Views.Window Window { get; } = new();

        /// <summary>
        /// This does nothing here, unlike Android's Activity.onCreate, which sets up the activity
        /// and must be called by every override.
        /// </summary>
        protected virtual void OnCreate(Android.OS.Bundle? savedInstanceState)
        {
        }
    }
}

namespace Android.Views
{
    [Flags]
    public enum WindowManagerFlags
    {
        Fullscreen = 0x400,
        ForceNotFullscreen = 0x800,
    }

    public class Window
    {
        public WindowManagerFlags Flags { get; private set; }

        public View DecorView { get; } = new();

        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;

        public void ClearFlags(WindowManagerFlags flags) => Flags &= ~flags;
    }

    /// <summary>The window's root view, as large as the phone's screen. It draws nothing: no renderer is rebuilt.</summary>
    public class View
    {
        public View RootView => this;
        /// <summary>
        /// Only stored here; on Android, setting it turns on the view's drawing cache.
        /// </summary>
        public bool DrawingCacheEnabled { get; set; }
        public int Width => Handset.ScreenWidth;
        public int Height => Handset.ScreenHeight;

        public void Draw(Android.Graphics.Canvas canvas)
        {
        }
    }
}

namespace Android.Graphics
{
    public sealed class Bitmap : IDisposable
    {
        internal SKBitmap Pixels { get; }

        Bitmap(SKBitmap pixels) => Pixels = pixels;

        public sealed class Config
        {
            public static Config Argb8888 { get; } = new();
        }

        public sealed class CompressFormat
        {
            internal SKEncodedImageFormat Format { get; }

            CompressFormat(SKEncodedImageFormat format) => Format = format;

            public static CompressFormat Jpeg { get; } = new(SKEncodedImageFormat.Jpeg);
        }

        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            // As on Android, a view that has not been laid out yet gives no bitmap.
            if (width <= 0 || height <= 0)
                throw new ArgumentException("width and height must be > 0");
            return new Bitmap(new SKBitmap(width, height, SKColorType.Rgba8888, SKAlphaType.Premul));
        }

        public bool Compress(CompressFormat format, int quality, Stream stream) => Pixels.Encode(stream, format.Format, quality);

        public void Dispose() => Pixels.Dispose();
    }

    public sealed class Canvas : IDisposable
    {
        readonly SKCanvas canvas;

        public Canvas(Bitmap bitmap) => canvas = new SKCanvas(bitmap.Pixels);

        public void Dispose() => canvas.Dispose();
    }
}

namespace _Microsoft.Android.Resource.Designer
{
    /// <summary>The resource ids that the Android build generates; the app looks none up.</summary>
    public class ResourceConstant
    {
    }
}
