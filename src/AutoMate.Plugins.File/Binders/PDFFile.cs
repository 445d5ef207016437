using System.Collections.ObjectModel;
using System.Linq;
using System.Text.Json;
using AutoMate.Plugins.File.Actions;
using AutoMate.Plugins.File.PDFUtility;

namespace AutoMate.Plugins.File.Binders.PDFFile
{
    /// <summary>
    /// The binder of a pane with a SessionReadControl: the PDF file (and its password) or the
    /// session the step reads.
    /// </summary>
    public class SessionReaderBinder : ActivityBinder
    {
        public ResourceTypeConnection ResourceTypeConnection { get; set; }

        public string ExistingPDF { get; set; }

        public string Password { get; set; }

        public string Session { get; set; }
    }

    /// <summary>
    /// The binder of a pane with a SessionExistingFileControl: also how the changed PDF is saved.
    /// </summary>
    public class SessionExistingFileBinder : SessionReaderBinder
    {
        public PDFEndSessionSaveMini PDFEndSessionSaveMini { get; set; }

        public string SavePDF { get; set; }
    }

    /// <summary>
    /// The binder of a pane with a SessionControl: also whether the PDF exists or is made new.
    /// </summary>
    public class SessionBinder : SessionExistingFileBinder
    {
        public PDFSessionType PDFSessionType { get; set; }

        public string NewPDF { get; set; }
    }

    public class AddAnnotationBinder : SessionExistingFileBinder
    {
        public AnnotationType AnnotationType { get; set; }

        public string Title { get; set; }

        public string Content { get; set; }

        public string Font { get; set; }

        public string Size { get; set; }

        public string Color { get; set; }

        public string Opacity { get; set; }

        public string Bottom { get; set; }

        public string Left { get; set; }

        public string Width { get; set; }

        public string Height { get; set; }

        public string PageNumber { get; set; }
    }

    public class AddAttachmentBinder : SessionBinder
    {
        public string FileName { get; set; }

        public string Description { get; set; }
    }

    public class AddHeaderFooterBinder : SessionBinder
    {
        public HeaderFooter HeaderFooter { get; set; }

        public HeaderFooterType HeaderFooterType { get; set; }

        public string HeaderText { get; set; }

        public string ImageFile { get; set; }

        public string Font { get; set; }

        public string Size { get; set; }

        public string Color { get; set; }

        public string ColorBackground { get; set; }

        public string Width { get; set; }

        public string Height { get; set; }

        public string TopMargin { get; set; }

        public string BottomMargin { get; set; }

        public Alignment HorizontalAlignment { get; set; }
    }

    public class AddSignatureBinder : SessionBinder
    {
        public string CertPassword { get; set; }

        public bool IsSetImage { get; set; }

        public string SignatureFile { get; set; }

        public string SignatureContact { get; set; }

        public SignatureType Signature { get; set; }

        public string SignatureLocation { get; set; }

        public string SignatureReason { get; set; }

        public string SignatureImage { get; set; }

        public string LeftMargin { get; set; }

        public string CenterMargin { get; set; }

        public string Width { get; set; }

        public string Height { get; set; }

        public bool IsVisible { get; set; }

        public string PageNumber { get; set; }
    }

    public class ClearSignatureBinder : SessionBinder
    {
        public RemoveSignature RemoveSignature { get; set; }

        public string SignatureName { get; set; }
    }

    public class ConvertBinder : ActivityBinder
    {
        public ConvertFrom ConvertFrom { get; set; }

        public ConvertTo ConvertTo { get; set; }

        public string FileSource { get; set; }

        public string SavePDF { get; set; }

        public string HtmlSource { get; set; }

        public string SavePDFHtml { get; set; }

        public string PdfSource { get; set; }

        public string PdfDestination { get; set; }
    }

    public class CreateBinder : ActivityBinder
    {
        public ConvertFrom ConvertFrom { get; set; }

        public string TextSource { get; set; }

        public string HtmlText { get; set; }

        public string Source { get; set; }

        public string HtmlSource { get; set; }

        public string SavePDFHtml { get; set; }

        public bool SetFont { get; set; }

        public string Font { get; set; }

        public string Size { get; set; }

        public string Color { get; set; }

        public string ColorBackground { get; set; }

        public string LeftMargin { get; set; }

        public string CenterMargin { get; set; }

        public string Width { get; set; }

        public string Height { get; set; }
    }

    public class CreateSessionBinder : ActivityBinder
    {
        public PDFSessionType PDFSessionType { get; set; }

        public string Password { get; set; }

        public string Session { get; set; }

        public string ExistingPDF { get; set; }

        public string NewPDF { get; set; }
    }

    public class DecryptBinder : SessionBinder
    {
    }

    public class DeleteAnnotationBinder : SessionExistingFileBinder
    {
        public AnnotationType AnnotationType { get; set; }

        public RemoveAnnotations RemoveAnnotationType { get; set; }

        public bool IsAllAnnotations
        {
            get { return RemoveAnnotationType == RemoveAnnotations.All; }
            set { if (value) RemoveAnnotationType = RemoveAnnotations.All; }
        }

        public bool IsSpecificAnnotation
        {
            get { return RemoveAnnotationType == RemoveAnnotations.Specific; }
            set { if (value) RemoveAnnotationType = RemoveAnnotations.Specific; }
        }

        public string AnnotationTitle { get; set; }

        public PageType PageType { get; set; }

        public string PageNumber { get; set; }
    }

    public class DeleteAttachmentBinder : SessionBinder
    {
        public AttachmentType AttachmentType { get; set; }

        public string FileName { get; set; }
    }

    public class DeleteBinder : SessionBinder
    {
        public string PageNumber { get; set; }
    }

    public class EncryptBinder : SessionBinder
    {
        public bool IsSetPermission { get; set; }

        public string OpenPassword { get; set; }

        public string PermissionPassword { get; set; }

        public EncryptionLevel EncryptionLevel { get; set; }

        public PrintPermission PrintAllow { get; set; }

        public ChangePermission ChangeAllow { get; set; }
    }

    public class EndSessionBinder : ActivityBinder
    {
        public PDFEndSessionSave PDFEndSessionSave { get; set; }

        public string Session { get; set; }

        public string SavePDF { get; set; }
    }

    public class ExtractAttachmentBinder : SessionBinder
    {
        public AttachmentType AttachmentType { get; set; }

        public string PdfDestination { get; set; }

        public string FileName { get; set; }
    }

    public class ExtractBinder : SessionReaderBinder
    {
        public ExtractPDF ExtractPDF { get; set; }

        public PageType PageType { get; set; }

        public string DestVar { get; set; }

        public ImageFormat ExtractImages { get; set; }

        public string PdfSourceFolder { get; set; }

        public string PdfDestination { get; set; }

        public string PdfDestinationPdf { get; set; }

        public string PageNumber { get; set; }
    }

    public class FlattenBinder : SessionBinder
    {
        public AcroFormFileds AcroFormFileds { get; set; }

        public string FieldName { get; set; }
    }

    public class GetAttachmentInfoBinder : SessionReaderBinder
    {
        public string Dataset { get; set; }
    }

    public class GetBinder : SessionReaderBinder
    {
        public AcroFormFileds AcroFormFileds { get; set; }

        public PageType PageType { get; set; }

        public string FieldName { get; set; }

        public string Dataset { get; set; }

        public string PageNumber { get; set; }
    }

    public class GetFieldValueBinder : SessionReaderBinder
    {
        public string FieldName { get; set; }

        public string DestVar { get; set; }
    }

    public class GetInfoBinder : SessionReaderBinder
    {
        public string Dataset { get; set; }
    }

    public class GetSignatureBinder : SessionReaderBinder
    {
        public string Dataset { get; set; }
    }

    public class InsertBinder : SessionBinder
    {
        public string InsertPassword { get; set; }

        public PageType PageType { get; set; }

        public string PdfSourcePort { get; set; }

        public string PageNumber { get; set; }

        public string PageStartNo { get; set; }
    }

    public class ListAnnotationsBinder : SessionReaderBinder
    {
        public string Dataset { get; set; }

        public PageType PageType { get; set; }

        public string PageNumber { get; set; }
    }

    public class MergeBinder : SessionBinder
    {
        public string MergePassword { get; set; }

        public string MergePDF { get; set; }
    }

    public class ReplaceTextBinder : SessionBinder
    {
        public PageType PageType { get; set; }

        public string SearchText { get; set; }

        public string ReplaceText { get; set; }

        public bool SetRegEx { get; set; }

        public string Occurrence { get; set; }

        public bool SetFont { get; set; }

        public string Font { get; set; }

        public string Size { get; set; }

        public string Color { get; set; }

        public string ColorBackground { get; set; }

        public string PageNumber { get; set; }
    }

    public class SaveBinder : ActivityBinder
    {
        public PDFEndSessionSaveMini PDFEndSessionSaveMini { get; set; }

        public string Session { get; set; }

        public string SavePDF { get; set; }
    }

    public class SearchTextBinder : SessionReaderBinder
    {
        public PageType PageType { get; set; }

        public string SearchText { get; set; }

        public bool SetFont { get; set; }

        public string Dataset { get; set; }

        public string PageNumber { get; set; }
    }

    public class SetBinder : SessionBinder
    {
        /// <summary>The form fields to set, one row a field.</summary>
        public ObservableCollection<FieldBindingListItem> ListItems { get; } = new ObservableCollection<FieldBindingListItem>();

        /// <summary>Whether the step works in a session, whose fields are known only when it runs.</summary>
        public bool UseSession
        {
            get { return ResourceTypeConnection == ResourceTypeConnection.Session; }
        }

        /// <summary>Loads the rows, saved as one parameter of name and value pairs.</summary>
        public override void Load(AmlParam parameters)
        {
            base.Load(parameters);
            ListItems.Clear();
            string rows = parameters[nameof(ListItems)];
            if (string.IsNullOrEmpty(rows))
                return;
            foreach (string[] row in JsonSerializer.Deserialize<string[][]>(rows))
                ListItems.Add(new FieldBindingListItem { FieldNames = row[0], FieldValues = row[1] });
        }

        public override void Save(AmlParam parameters, object pane)
        {
            base.Save(parameters, pane);
            parameters[nameof(ListItems)] = JsonSerializer.Serialize(ListItems.Select(item => new[] { item.FieldNames, item.FieldValues }));
        }
    }

    public class SplitBinder : SessionReaderBinder
    {
        public SplitType SplitType { get; set; }

        public string PdfDestination { get; set; }

        public string PageNumber { get; set; }
    }

    public class StampBinder : SessionBinder
    {
        public StampType StampType { get; set; }

        public string PageIndex { get; set; }

        public string StampText { get; set; }

        public string ImageFile { get; set; }

        public string PdfFile { get; set; }

        public string Font { get; set; }

        public string Size { get; set; }

        public string Color { get; set; }

        public string ColorBackground { get; set; }

        public string Width { get; set; }

        public string Height { get; set; }

        public string Top { get; set; }

        public string Left { get; set; }

        public string Rotation { get; set; }

        public bool SetFont { get; set; }

        public string PageNumber { get; set; }
    }

    public class VerifySignatureBinder : SessionBinder
    {
        public string SignatureName { get; set; }

        public string Dataset { get; set; }
    }
}
