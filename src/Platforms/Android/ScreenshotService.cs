/*
 * Android implementation of IScreenshotService. It renders the current activity's window into a
 * bitmap and returns it as JPEG bytes, writes given bytes as a JPEG into the shared Pictures
 * folder through MediaStore, and opens the system share sheet for a file path. The three methods
 * share no state and can be called in any order.
 */
using Android.Content;

using Android.Graphics;

using Android.OS;

using Android.Provider;

using Microsoft.Maui.ApplicationModel;

using Microsoft.Maui.ApplicationModel.DataTransfer;

#nullable disable
namespace CamisaBayern.Platforms.Android
{
    public class ScreenshotService : IScreenshotService
    {
        public async Task<byte[]> CaptureScreenshotAsync()
        {
            global::Android.Views.View view = Platform.CurrentActivity.Window.DecorView.RootView;
            view.DrawingCacheEnabled = true;
            // The bitmap matches the root view's current size. Drawing the view onto a canvas over
            // it copies what is on screen, and compressing at quality 100 produces the returned
            // JPEG bytes.
            using (Bitmap bitmap = Bitmap.CreateBitmap(view.Width, view.Height, Bitmap.Config.Argb8888))
            {
                using (Canvas canvas = new Canvas(bitmap))
                {
                    view.Draw(canvas);
                    using (MemoryStream output = new MemoryStream())
                    {
                        bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, output);
                        return output.ToArray();
                    }
                }
            }
        }

        public async Task SaveImageToGallery(byte[] imageData, string filename)
        {
#pragma warning disable CA1416
            // MediaStore RelativePath requires Android Q or later; on older versions the method
            // returns without writing anything.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Q)
            {
                ContentValues contentValues = new ContentValues();
                contentValues.Put(MediaStore.IMediaColumns.DisplayName, filename);
                contentValues.Put(MediaStore.IMediaColumns.MimeType, "image/jpeg");
                contentValues.Put(MediaStore.IMediaColumns.RelativePath, "Pictures/");
                global::Android.Net.Uri uri = Platform.AppContext.ContentResolver.Insert(MediaStore.Images.Media.ExternalContentUri, contentValues);
                // Insert returns null when no entry is created, and in that case no data is
                // written.
                if (uri != null)
                {
                    using (Stream outputStream = Platform.AppContext.ContentResolver.OpenOutputStream(uri))
                    {
                        await outputStream.WriteAsync(imageData, 0, imageData.Length);
                        outputStream.Close();
                    }
                }
            }
#pragma warning restore CA1416
        }

        public async Task ShareImage(string filePath, string mimeType)
        {
            await Share.RequestAsync(new ShareFileRequest()
            {
                Title = "Share image",
                File = new ShareFile(filePath, mimeType)
            });
        }
    }
}
