/// <summary>
/// Declared in the global namespace, which the Android implementation aliases explicitly.
/// </summary>
public interface IScreenshotService
{
    Task<byte[]> CaptureScreenshotAsync();
    Task SaveImageToGallery(byte[] imageData, string filename);
    Task ShareImage(string filePath, string mimeType);
}
