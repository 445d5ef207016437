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

    /// <summary>The checksum algorithms.</summary>
    public enum ChecksumType
    {
        MD5,
        SHA1,
        SHA256,
        SHA384,
        SHA512
    }

    /// <summary>How If Compare Files compares two files.</summary>
    public enum CompareType
    {
        Content,
        Size,
        DateModified,
        Checksum
    }

    /// <summary>The text encoding a step reads or writes a file in.</summary>
    public enum TextEncoding
    {
        Default,
        ASCII,
        UTF8,
        Unicode,
        BigEndianUnicode,
        UTF32
    }

    /// <summary>Whether the Base64 step encodes or decodes.</summary>
    public enum Base64Action
    {
        Encode,
        Decode
    }

    /// <summary>The property of a file or folder the Get step puts in a variable.</summary>
    public enum FileProperty
    {
        Name,
        FullName,
        Extension,
        Folder,
        Size,
        Attributes,
        CreationTime,
        LastAccessTime,
        LastWriteTime
    }

    /// <summary>The property of a volume the Get step puts in a variable.</summary>
    public enum VolumeProperty
    {
        Name,
        Label,
        FileSystem,
        DriveType,
        TotalSize,
        FreeSpace
    }

    /// <summary>Whether the Get step reads one volume or every volume.</summary>
    public enum VolumeMode
    {
        OneVolume,
        AllVolumes
    }

    /// <summary>Whether a step looks for a file or folder that exists or one that does not.</summary>
    public enum Existence
    {
        Exists,
        DoesNotExist
    }

    /// <summary>Whether Join File writes the joined pieces to the original file or to another.</summary>
    public enum JoinTarget
    {
        OriginalFile,
        DifferentFile
    }

    /// <summary>Which entries of a folder a step works on.</summary>
    public enum EntryType
    {
        Files,
        Folders,
        FilesAndFolders
    }

    public enum SortOrder
    {
        None,
        Ascending,
        Descending
    }

    /// <summary>What Loop Files sorts the files on.</summary>
    public enum SortField
    {
        Name,
        Extension,
        Size,
        CreationTime,
        LastAccessTime,
        LastWriteTime
    }

    /// <summary>Whether Set Attributes works on the folder's own files only or on its subfolders too.</summary>
    public enum FolderScope
    {
        ThisFolderOnly,
        All
    }

    /// <summary>Whether Synchronize Folders copies both ways or from the first folder to the second.</summary>
    public enum SyncDirection
    {
        Bidirectional,
        Unidirectional
    }

    /// <summary>What Touch does with a read-only file.</summary>
    public enum ReadOnlyFileOption
    {
        Skip,
        Touch
    }

    /// <summary>Whether Write To File replaces the file's content or adds to its end.</summary>
    public enum WriteMode
    {
        Overwrite,
        Append
    }
}
