/// <summary>
/// Declared in the global namespace, where the Android implementation finds it.
/// </summary>
public interface IScreenshotService
{
    Task<byte[]> CaptureScreenshotAsync();
    Task SaveImageToGallery(byte[] imageData, string filename);
    Task ShareImage(string filePath, string mimeType);
}
