using AutoMate.Plugins.File.Actions;
using AutoMate.Plugins.File.Binders.File;

namespace AutoMate.Plugins.File.Activities.File
{
    // The file and folder steps, each with the binder of its parameters.
    public class CSVToDatasetActivity : Activity<FileAction, CSVToDatasetBinder> { }

    public class CalculateFileChecksumActivity : Activity<FileAction, CalculateFileChecksumBinder> { }

    public class ChangeFolderActivity : Activity<FileAction, ChangeFolderBinder> { }

    public class ConcatenateFileActivity : Activity<FileAction, ConcatenateFileBinder> { }

    public class CopyActivity : Activity<FileAction, CopyBinder> { }

    public class CreateFolderActivity : Activity<FileAction, CreateFolderBinder> { }

    public class DatasetToCSVActivity : Activity<FileAction, DatasetToCSVBinder> { }

    public class DeleteActivity : Activity<FileAction, DeleteBinder> { }

    public class EmptyActivity : Activity<FileAction, EmptyBinder> { }

    public class FileEncodingBase64Activity : Activity<FileAction, FileEncodingBase64Binder> { }

    public class GetActivity : Activity<FileAction, GetBinder> { }

    public class GetFileMetaDataActivity : Activity<FileAction, GetFileMetadataBinder> { }

    public class IfCompareFilesActivity : Activity<FileAction, IfCompareFilesBinder> { }

    public class IfFileExistsActivity : Activity<FileAction, IfFileExistsBinder> { }

    public class IfFolderExistsActivity : Activity<FileAction, IfFolderExistsBinder> { }

    public class JoinFileActivity : Activity<FileAction, JoinFileBinder> { }

    public class LoopFileContentActivity : Activity<FileAction, LoopFileContentBinder> { }

    public class LoopFilesActivity : Activity<FileAction, LoopFilesBinder> { }

    public class MoveActivity : Activity<FileAction, MoveBinder> { }

    public class ReadFromFileActivity : Activity<FileAction, ReadFromFileBinder> { }

    public class RenameActivity : Activity<FileAction, RenameBinder> { }

    public class SetAttributesActivity : Activity<FileAction, SetAttributesBinder> { }

    public class SplitFileActivity : Activity<FileAction, SplitFileBinder> { }

    public class SynchronizeFoldersActivity : Activity<FileAction, SynchronizeFoldersBinder> { }

    public class TouchActivity : Activity<FileAction, TouchBinder> { }

    public class WaitForFileActivity : Activity<FileAction, WaitForFileBinder> { }

    public class WriteToFileActivity : Activity<FileAction, WriteToFileBinder> { }
}
