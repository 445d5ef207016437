using System.Drawing;

namespace AutoMate.Resources.Plugins.File
{
    /// <summary>
    /// The plug-in's strings and icons. The icons are blank placeholders.
    /// </summary>
    public static class R
    {
        public static Icon ActionFileSystem
        {
            get { return LoadIcon("ActionFileSystem"); }
        }

        public static Icon ActionCompression
        {
            get { return LoadIcon("ActionCompression"); }
        }

        public static Icon ActionPDF
        {
            get { return LoadIcon("ActionPDF"); }
        }

        private static Icon LoadIcon(string name)
        {
            return new Icon(typeof(R).Assembly.GetManifestResourceStream("AutoMate.Resources.Plugins.File." + name + ".ico"));
        }

        public const string ErrorConcatenateFileMissingConcatenatedFile = "Please enter the file that receives the concatenated content.";

        public const string ErrorConcatenateFileMissingFileA = "Please enter the first file to concatenate.";

        public const string ErrorCreateFolderMissingFolder = "Please enter a folder.";

        public const string ErrorFileCopMissingDestination = "Please enter a destination.";

        public const string ErrorFileCopMissingFolder1 = "Please enter the first folder.";

        public const string ErrorFileCopMissingFolder2 = "Please enter the second folder.";

        public const string ErrorFileCopMissingIncludeMasks = "Please enter the masks of the files to include.";

        public const string ErrorFileCopMissingSource = "Please enter a source.";

        public const string ErrorFileMissingFileA = "Please enter the first file.";

        public const string ErrorFileMissingFileB = "Please enter the second file.";

        public const string ErrorGetFileMetaDataMissingDataset = "Please enter a dataset to hold the file's metadata.";

        public const string ErrorGetInfoMissingVariable = "Please enter a variable to hold the information.";

        public const string ErrorGetVolumeInformationMissingDatasetName = "Please enter a dataset to hold the volume information.";

        public const string ErrorGetVolumeInformationMissingVarName = "Please enter a variable to hold the volume information.";

        public const string ErrorGetVolumeInformationMissingVolume = "Please enter a volume.";

        public const string ErrorJoinFileMissingDestinartion = "Please enter the folder of the joined file.";

        public const string ErrorJoinFileMissingFile = "Please enter the file to join.";

        public const string ErrorMissingAnnotationContent = "Please enter the annotation's content.";

        public const string ErrorMissingAnnotationOpacity = "Please enter the annotation's opacity.";

        public const string ErrorMissingAnnotationTitle = "Please enter the annotation's title.";

        public const string ErrorMissingBottomMargin = "Please enter the bottom margin.";

        public const string ErrorMissingCenterMargin = "Please enter the center margin.";

        public const string ErrorMissingcmbDestVar = "Please enter a destination variable.";

        public const string ErrorMissingCustomDelimiter = "Please enter a custom delimiter.";

        public const string ErrorMissingDataset = "Please enter a dataset.";

        public const string ErrorMissingDelimiter = "Please enter a delimiter.";

        public const string ErrorMissingDestination = "Please enter a destination.";

        public const string ErrorMissingFieldName = "Please enter a field name.";

        public const string ErrorMissingFile = "Please enter a file.";

        public const string ErrorMissingFileAnnotation = "Please enter the title of the annotation.";

        public const string ErrorMissingFileAttachment = "Please enter an attachment.";

        public const string ErrorMissingFolder = "Please enter a folder.";

        public const string ErrorMissingFooterText = "Please enter the footer text.";

        public const string ErrorMissingHeaderText = "Please enter the header text.";

        public const string ErrorMissingImageFile = "Please enter an image file.";

        public const string ErrorMissingLeftMargin = "Please enter the left margin.";

        public const string ErrorMissingListItems = "Please add at least one field.";

        public const string ErrorMissingListItemValue = "Please enter a field name.";

        public const string ErrorMissingListItemValueField = "Please enter a field value.";

        public const string ErrorMissingPageIndex = "Please enter the page index.";

        public const string ErrorMissingPageNo = "Please enter a page number.";

        public const string ErrorMissingpageStartNo = "Please enter the start page number.";

        public const string ErrorMissingPassword = "Please enter a password.";

        public const string ErrorMissingPDFDataset = "Please enter a dataset.";

        public const string ErrorMissingPDFDestination = "Please enter a destination PDF.";

        public const string ErrorMissingPdfFile = "Please enter a PDF file.";

        public const string ErrorMissingPDFSignatureContact = "Please enter the signer's contact.";

        public const string ErrorMissingPDFSignatureFile = "Please enter the signature certificate file.";

        public const string ErrorMissingPDFSignatureLocation = "Please enter the signing location.";

        public const string ErrorMissingPDFSignatureName = "Please enter the signature name.";

        public const string ErrorMissingPDFSignatureReason = "Please enter the signing reason.";

        public const string ErrorMissingPDFSignImage = "Please enter the signature image.";

        public const string ErrorMissingPDFSourceFile = "Please enter a source file.";

        public const string ErrorMissingpdfSourceFolder = "Please enter a folder.";

        public const string ErrorMissingPDFSourcePort = "Please enter the PDF to insert.";

        public const string ErrorMissingOpenPassword = "Please enter the open password.";

        public const string ErrorMissingPermissionPassword = "Please enter the permission password.";

        public const string ErrorMissingResultVariable = "Please enter a result variable.";

        public const string ErrorMissingSearchText = "Please enter the text to search for.";

        public const string ErrorMissingSourcePath = "Please enter a source path.";

        public const string ErrorMissingStampText = "Please enter the stamp text.";

        public const string ErrorMissingTextDestination = "Please enter the text file destination.";

        public const string ErrorMissingTxtBottom = "Please enter the bottom position.";

        public const string ErrorMissingTxtHeight = "Please enter the height.";

        public const string ErrorMissingTxtHeightPosition = "Please enter the height position.";

        public const string ErrorMissingTxtLeft = "Please enter the left position.";

        public const string ErrorMissingTxtRotation = "Please enter the rotation.";

        public const string ErrorMissingTxtSize = "Please enter the size.";

        public const string ErrorMissingTxtTop = "Please enter the top position.";

        public const string ErrorMissingTxtWidth = "Please enter the width.";

        public const string ErrorMissingTxtWidthPostion = "Please enter the width position.";

        public const string ErrorPDFMissingExistingPDF = "Please enter a PDF file.";

        public const string ErrorPDFMissingFile = "Please enter a file.";

        public const string ErrorPDFMissingSessionName = "Please enter a session name.";

        public const string ErrorPDFMissingText = "Please enter the text.";

        public const string ErrorReadFromFileMissingFile = "Please enter a file.";

        public const string ErrorReadFromFileMissingStartPosition = "Please enter the start position.";

        public const string ErrorReadFromFileMissingVariableToHoldDataReadFromFile = "Please enter a variable to hold the data read from the file.";

        public const string ErrorReadFromFileMissingVariableToHoldFileChecksum = "Please enter a variable to hold the file checksum.";

        public const string ErrorSplitFileMissingDestFolder = "Please enter a destination folder.";

        public const string ErrorSplitFileMissingFile = "Please enter the file to split.";

        public const string ErrorSplitFileMissingOtherSplitSize = "Please enter the piece size.";

        public const string ErrorWriteToFileMissingDataToWrite = "Please enter the data to write.";

        public const string InfoFilePieceSize = "A piece must hold at least 4000 bytes.";

        public const string SetAttributeseMissingAttributesToSet = "Please choose at least one attribute to set.";

        public const string SetAttributesMissingParameters = "Missing parameters";

        public const string TouchFileMissingParameters = "Missing parameters";

        public const string TouchFileMissingTimeDates = "Please choose at least one time to change.";
    }
}
