namespace AutoMate.Plugins.File.Actions
{
    /// <summary>The archive formats.</summary>
    public enum CompressionType
    {
        Zip,
        SevenZip,
        Tar,
        GZip,
        BZip2
    }
}
