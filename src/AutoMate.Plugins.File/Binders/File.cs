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
    }

    public class CalculateFileChecksumBinder : ActivityBinder
    {
    }

    public class ChangeFolderBinder : ActivityBinder
    {
    }

    public class ConcatenateFileBinder : ActivityBinder
    {
    }

    public class CopyBinder : FileModeBinder
    {
    }

    public class CreateFolderBinder : ActivityBinder
    {
    }

    public class DatasetToCSVBinder : ActivityBinder
    {
    }

    public class DeleteBinder : FileModeBinder
    {
    }

    public class EmptyBinder : ActivityBinder
    {
    }

    public class FileEncodingBase64Binder : FileModeBinder
    {
    }

    public class GetBinder : ActivityBinder
    {
    }

    public class GetFileMetadataBinder : ActivityBinder
    {
    }

    public class IfCompareFilesBinder : ActivityBinder
    {
    }

    public class IfFileExistsBinder : ActivityBinder
    {
    }

    public class IfFolderExistsBinder : ActivityBinder
    {
    }

    public class JoinFileBinder : ActivityBinder
    {
    }

    public class LoopFileContentBinder : ActivityBinder
    {
    }

    public class LoopFilesBinder : ActivityBinder
    {
    }

    public class MoveBinder : FileModeBinder
    {
    }

    public class ReadFromFileBinder : ActivityBinder
    {
    }

    public class RenameBinder : FileModeBinder
    {
    }

    public class SetAttributesBinder : FileModeBinder
    {
    }

    public class SplitFileBinder : ActivityBinder
    {
    }

    public class SynchronizeFoldersBinder : ActivityBinder
    {
    }

    public class TouchBinder : FileModeBinder
    {
    }

    public class WaitForFileBinder : ActivityBinder
    {
    }

    public class WriteToFileBinder : ActivityBinder
    {
    }
}
