using AutoMate.Plugins.File.Actions;

namespace AutoMate.Plugins.File.Binders.File
{
    /// <summary>
    /// A binder whose step works on one file or on the files of a folder: FileMode, and the two
    /// bools its File/Folder radio pair binds.
    /// </summary>
    public abstract class FileModeBinder : ActivityBinder
    {
        public FileModeOperation FileMode { get; set; }

        public bool IsFile
        {
            get { return FileMode == FileModeOperation.File; }
            set { if (value) FileMode = FileModeOperation.File; }
        }

        public bool IsMultiple
        {
            get { return FileMode == FileModeOperation.Multiple; }
            set { if (value) FileMode = FileModeOperation.Multiple; }
        }
    }

    public class CSVToDatasetBinder : ActivityBinder
    {
        public string Source { get; set; }

        public string Dataset { get; set; }

        public string Delimiter { get; set; }

        public string CustomDelimiter { get; set; }
    }

    public class CalculateFileChecksumBinder : ActivityBinder
    {
        public string FileName { get; set; }

        public ChecksumType ChecksumType { get; set; }

        public string FileChecksumVariable { get; set; }
    }

    public class ChangeFolderBinder : ActivityBinder
    {
        public string Folder { get; set; }
    }

    public class ConcatenateFileBinder : ActivityBinder
    {
        public string FileA { get; set; }

        public string FileB { get; set; }

        public string ConcatentatedFileResult { get; set; }

        public bool OverwriteFile { get; set; }

        public TextEncoding FileEncoding { get; set; }

        public bool IfNewerThan { get; set; }

        public bool IfOlderThan { get; set; }
    }

    public class CopyBinder : FileModeBinder
    {
        public string Source { get; set; }

        public string Destination { get; set; }

        public string Dataset { get; set; }

        public bool IfNewerThan { get; set; }

        public bool IfOlderThan { get; set; }

        public bool OverwriteIfExist { get; set; }

        public bool IncludeSubFolders { get; set; }
    }

    public class CreateFolderBinder : ActivityBinder
    {
        public string Folder { get; set; }
    }

    public class DatasetToCSVBinder : ActivityBinder
    {
        public string Dataset { get; set; }

        public string Source { get; set; }

        public string Delimiter { get; set; }

        public string CustomDelimiter { get; set; }
    }

    public class DeleteBinder : FileModeBinder
    {
        public string Source { get; set; }

        public bool PlaceInRecycleBin { get; set; }

        public string Dataset { get; set; }

        public bool IfNewerThan { get; set; }

        public bool IfOlderThan { get; set; }
    }

    public class EmptyBinder : ActivityBinder
    {
        public bool ShowConfirmation { get; set; }

        public bool ShowProgressUI { get; set; }
    }

    public class FileEncodingBase64Binder : FileModeBinder
    {
        public Base64Action Base64EncodingAction { get; set; }

        public string Source { get; set; }

        public string Destination { get; set; }

        public TextEncoding Base64Encoding { get; set; }

        public bool IfNewerThan { get; set; }

        public bool IfOlderThan { get; set; }

        public bool OverwriteIfExist { get; set; }

        public bool IncludeSubFolders { get; set; }
    }

    public class GetBinder : ActivityBinder
    {
        public GetInfoType GetInfoType { get; set; }

        public string Source { get; set; }

        public string Variable { get; set; }

        public FileProperty FileProperty { get; set; }

        public string Dataset { get; set; }

        public bool CalculateFolderSize { get; set; }

        public VolumeMode VolumeMode { get; set; }

        public bool IsOneVolume
        {
            get { return VolumeMode == VolumeMode.OneVolume; }
            set { if (value) VolumeMode = VolumeMode.OneVolume; }
        }

        public bool IsAllVolumes
        {
            get { return VolumeMode == VolumeMode.AllVolumes; }
            set { if (value) VolumeMode = VolumeMode.AllVolumes; }
        }

        public string Volume { get; set; }

        public VolumeProperty InfoToRetrieve { get; set; }

        public string VariableResult { get; set; }

        public string DatasetVolume { get; set; }

        public bool IfNewerThan { get; set; }

        public bool IfOlderThan { get; set; }
    }

    public class GetFileMetadataBinder : ActivityBinder
    {
        public string FileName { get; set; }

        public string Dataset { get; set; }

        public bool IfNewerThan { get; set; }

        public bool IfOlderThan { get; set; }
    }

    public class IfCompareFilesBinder : ActivityBinder
    {
        public string FileA { get; set; }

        public string FileB { get; set; }

        public CompareType CompareType { get; set; }

        public ChecksumType ChecksumType { get; set; }
    }

    public class IfFileExistsBinder : ActivityBinder
    {
        public Existence If { get; set; }

        public string File { get; set; }

        public string ResultDataset { get; set; }

        public bool IfNewerThan { get; set; }

        public bool IfOlderThan { get; set; }
    }

    public class IfFolderExistsBinder : ActivityBinder
    {
        public Existence If { get; set; }

        public string Folder { get; set; }

        public bool IfNewerThan { get; set; }

        public bool IfOlderThan { get; set; }
    }

    public class JoinFileBinder : ActivityBinder
    {
        public string FileToJoin { get; set; }

        public JoinTarget JoinTarget { get; set; }

        public bool IsOriginalFile
        {
            get { return JoinTarget == JoinTarget.OriginalFile; }
            set { if (value) JoinTarget = JoinTarget.OriginalFile; }
        }

        public bool IsDifferentFile
        {
            get { return JoinTarget == JoinTarget.DifferentFile; }
            set { if (value) JoinTarget = JoinTarget.DifferentFile; }
        }

        public string JoinFolder { get; set; }

        public bool OverwriteExistingFile { get; set; }

        public bool AllFilePiecesMustExist { get; set; }

        public bool SendFilePiecesToRecycleBin { get; set; }
    }

    public class LoopFileContentBinder : ActivityBinder
    {
        public string FileName { get; set; }

        public string DataVariable { get; set; }

        public TextEncoding Encoding { get; set; }

        public Delimiters Delimiter { get; set; }

        public string CustomDelimiter { get; set; }
    }

    public class LoopFilesBinder : ActivityBinder
    {
        public string Folder { get; set; }

        public string ResultVariable { get; set; }

        public EntryType Mode { get; set; }

        public string ResultDataset { get; set; }

        public SortOrder Sorting { get; set; }

        public SortField SortOn { get; set; }

        public bool IfNewerThan { get; set; }

        public bool IfOlderThan { get; set; }
    }

    /// <summary>Move takes the parameters of Copy.</summary>
    public class MoveBinder : CopyBinder
    {
    }

    public class ReadFromFileBinder : ActivityBinder
    {
        public string FileName { get; set; }

        public string DataVariable { get; set; }

        public TextEncoding Encoding { get; set; }

        public string NumOfCharsReadVariable { get; set; }

        public bool ReadPartialFile { get; set; }

        public string ReadFromPosition { get; set; }

        public string NumOfBytesToRead { get; set; }

        public string NewPosVariable { get; set; }

        public bool ReplaceNull { get; set; }

        public string Replace { get; set; }

        public bool ReplaceEOT { get; set; }

        public string EOT { get; set; }

        public bool ReplaceBackspace { get; set; }

        public string Backspace { get; set; }

        public bool ReplaceNP { get; set; }

        public string NP { get; set; }
    }

    public class RenameBinder : FileModeBinder
    {
        public string Source { get; set; }

        public string Destination { get; set; }

        public string Dataset { get; set; }

        public bool IfNewerThan { get; set; }

        public bool IfOlderThan { get; set; }

        public bool OverwriteIfExist { get; set; }
    }

    public class SetAttributesBinder : FileModeBinder
    {
        public string Source { get; set; }

        public SetAttrTypes ReadOnlyAttr { get; set; }

        public SetAttrTypes HiddenAttr { get; set; }

        public SetAttrTypes ArchiveAttr { get; set; }

        public SetAttrTypes SystemAttr { get; set; }

        public FolderScope Scope { get; set; }

        public bool IsThisFolderOnly
        {
            get { return Scope == FolderScope.ThisFolderOnly; }
            set { if (value) Scope = FolderScope.ThisFolderOnly; }
        }

        public bool IsAll
        {
            get { return Scope == FolderScope.All; }
            set { if (value) Scope = FolderScope.All; }
        }

        public string Dataset { get; set; }

        public bool IfNewerThan { get; set; }

        public bool IfOlderThan { get; set; }
    }

    public class SplitFileBinder : ActivityBinder
    {
        public string FileToSplit { get; set; }

        public string SplitFolder { get; set; }

        public FileSplitPieceSizeType SplitPieceSize { get; set; }

        public string OtherSplitSize { get; set; }

        public ByteType ByteType { get; set; }
    }

    public class SynchronizeFoldersBinder : ActivityBinder
    {
        public string Folder1 { get; set; }

        public string Folder2 { get; set; }

        public SyncDirection Direction { get; set; }

        public bool IsBidirectional
        {
            get { return Direction == SyncDirection.Bidirectional; }
            set { if (value) Direction = SyncDirection.Bidirectional; }
        }

        public bool IsUnidirectional
        {
            get { return Direction == SyncDirection.Unidirectional; }
            set { if (value) Direction = SyncDirection.Unidirectional; }
        }

        public bool ExactCopy { get; set; }

        public string IncludeMasks { get; set; }

        public string ExcludeMasks { get; set; }

        public bool IncludeSubFolders { get; set; }

        public bool IncludeReadOnly { get; set; }
    }

    public class TouchBinder : FileModeBinder
    {
        public string Source { get; set; }

        public bool CreationTime { get; set; }

        public bool LastAccessedTime { get; set; }

        public bool LastWriteTime { get; set; }

        public EntryType TouchType { get; set; }

        public ReadOnlyFileOption FileReadOnlyOptions { get; set; }

        public bool IfNewerThan { get; set; }

        public bool IfOlderThan { get; set; }
    }

    public class WaitForFileBinder : ActivityBinder
    {
        public Existence Wait { get; set; }

        public string File { get; set; }

        public string ResultVariable { get; set; }

        public string ResultDataset { get; set; }

        public bool IfNewerThan { get; set; }

        public bool IfOlderThan { get; set; }
    }

    public class WriteToFileBinder : ActivityBinder
    {
        public string FileName { get; set; }

        public WriteMode WriteMode { get; set; }

        public bool IsOverwrite
        {
            get { return WriteMode == WriteMode.Overwrite; }
            set { if (value) WriteMode = WriteMode.Overwrite; }
        }

        public bool IsAppend
        {
            get { return WriteMode == WriteMode.Append; }
            set { if (value) WriteMode = WriteMode.Append; }
        }

        public string DataToWrite { get; set; }

        public TextEncoding Encoding { get; set; }

        public string NumOfCharsWrittenVariable { get; set; }

        public string Replace { get; set; }

        public string EOT { get; set; }

        public string Backspace { get; set; }

        public string NP { get; set; }
    }
}
