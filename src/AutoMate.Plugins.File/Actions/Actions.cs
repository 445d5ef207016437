namespace AutoMate.Plugins.File.Actions
{
    /// <summary>The file and folder steps.</summary>
    public class FileAction
    {
    }

    /// <summary>The compression steps.</summary>
    public class CompressionAction
    {
    }

    /// <summary>The PDF steps.</summary>
    public class PDFFile
    {
    }
}
