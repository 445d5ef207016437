using AutoMate.Plugins.File.Actions;
using AutoMate.Plugins.File.Binders.PDFFile;

namespace AutoMate.Plugins.File.Activities.PDFAction
{
    // The PDF steps, each with the binder of its parameters.
    public class AddAnnotationActivity : Activity<PDFFile, AddAnnotationBinder> { }

    public class AddPDFAttachmentsActivity : Activity<PDFFile, AddAttachmentBinder> { }

    public class AddHeaderFooterActivity : Activity<PDFFile, AddHeaderFooterBinder> { }

    public class AddSignatureActivity : Activity<PDFFile, AddSignatureBinder> { }

    public class ClearSignatureActivity : Activity<PDFFile, ClearSignatureBinder> { }

    public class ConvertActivity : Activity<PDFFile, ConvertBinder> { }

    public class CreateActivity : Activity<PDFFile, CreateBinder> { }

    public class CreateSessionActivity : Activity<PDFFile, CreateSessionBinder> { }

    public class DecryptActivity : Activity<PDFFile, DecryptBinder> { }

    public class DeletePDFAnnotationsActivity : Activity<PDFFile, DeleteAnnotationBinder> { }

    public class DeletePDFAttachmentsActivity : Activity<PDFFile, DeleteAttachmentBinder> { }

    public class DeleteActivity : Activity<PDFFile, DeleteBinder> { }

    public class EncryptActivity : Activity<PDFFile, EncryptBinder> { }

    public class EndSessionActivity : Activity<PDFFile, EndSessionBinder> { }

    public class ExtractPDFAttachmentsActivity : Activity<PDFFile, ExtractAttachmentBinder> { }

    public class ExtractActivity : Activity<PDFFile, ExtractBinder> { }

    public class FlattenActivity : Activity<PDFFile, FlattenBinder> { }

    public class GetAttachmentInformationActivity : Activity<PDFFile, GetAttachmentInfoBinder> { }

    public class GetActivity : Activity<PDFFile, GetBinder> { }

    public class GetFieldValueActivity : Activity<PDFFile, GetFieldValueBinder> { }

    public class GetPDFInformationActivity : Activity<PDFFile, GetInfoBinder> { }

    public class GetSignatureActivity : Activity<PDFFile, GetSignatureBinder> { }

    public class InsertActivity : Activity<PDFFile, InsertBinder> { }

    public class ListAnnotationsActivity : Activity<PDFFile, ListAnnotationsBinder> { }

    public class MergeActivity : Activity<PDFFile, MergeBinder> { }

    public class ReplaceTextActivity : Activity<PDFFile, ReplaceTextBinder> { }

    public class SaveActivity : Activity<PDFFile, SaveBinder> { }

    public class SearchTextActivity : Activity<PDFFile, SearchTextBinder> { }

    public class SetActivity : Activity<PDFFile, SetBinder> { }

    public class SplitActivity : Activity<PDFFile, SplitBinder> { }

    public class StampActivity : Activity<PDFFile, StampBinder> { }

    public class VerifySignatureActivity : Activity<PDFFile, VerifySignatureBinder> { }
}
