namespace AutoMate.Plugins.File.Actions
{
    /// <summary>Whether a file step works on one file or on the files of a folder.</summary>
    public enum FileModeOperation
    {
        File,
        Multiple
    }

    /// <summary>What the Get step reads, in the order of its combo box.</summary>
    public enum GetInfoType
    {
        GetFileFolderInfo,
        GetFreeSpace,
        GetVolumeInfo
    }

    /// <summary>What splits a file's content into items, in the order of the combo box.</summary>
    public enum Delimiters
    {
        NewLine,
        Comma,
        Tab,
        Custom
    }

    /// <summary>The size of each piece of a split file, in the order of the combo box.</summary>
    public enum FileSplitPieceSizeType
    {
        CD650MB,
        CD700MB,
        DVD4700MB,
        OtherSize
    }

    /// <summary>The unit of a custom piece size.</summary>
    public enum ByteType
    {
        Bytes,
        KiloBytes,
        MegaBytes,
        GigaBytes
    }

    /// <summary>What Set Attributes does with one attribute: leave it, set it or clear it.</summary>
    public enum SetAttrTypes
    {
        None,
        Set,
        Clear
    }
}
