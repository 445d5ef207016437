namespace AutoMate.Plugins.File
{
    /// <summary>
    /// The file plug-in: file and folder steps, compression and PDF steps.
    /// </summary>
    public class FilePlugin
    {
    }
}
