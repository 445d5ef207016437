namespace AutoMate.Plugins.File.Actions
{
    /// <summary>Whether a PDF step reads a PDF file or works in a session.</summary>
    public enum ResourceTypeConnection
    {
        File,
        Session
    }

    /// <summary>Whether a session opens an existing PDF or makes a new one.</summary>
    public enum PDFSessionType
    {
        Existing,
        New
    }

    /// <summary>How a step saves the PDF it changed: in place, or as another file.</summary>
    public enum PDFEndSessionSaveMini
    {
        Save,
        SaveAs
    }

    /// <summary>Whether ending a session saves its PDF.</summary>
    public enum PDFEndSessionSave
    {
        Save,
        DoNotSave
    }

    /// <summary>Whether a step works on every page or on the pages given.</summary>
    public enum PageType
    {
        All,
        Specific
    }

    public enum AnnotationType
    {
        All,
        TextBoxAnnotation,
        FreeTextAnnotation
    }

    /// <summary>Whether Delete Annotations removes every annotation or those with a title.</summary>
    public enum RemoveAnnotations
    {
        All,
        Specific
    }

    /// <summary>Which form fields a step works on.</summary>
    public enum AcroFormFileds
    {
        All,
        Yes,
        RemoveSpecificField
    }

    /// <summary>Whether a step works on every attachment or on the one named.</summary>
    public enum AttachmentType
    {
        All,
        File
    }

    public enum RemoveSignature
    {
        RemoveAllSignatures,
        RemoveSignatureByName
    }

    public enum ExtractPDF
    {
        ExtractText,
        ExtractTextToFile,
        ExtractPages,
        ExtractImages
    }

    public enum SplitType
    {
        EachPage,
        SpecificPage
    }

    public enum StampType
    {
        Text,
        Image,
        PDF
    }

    public enum HeaderFooterType
    {
        Text,
        Image
    }

    public enum HeaderFooter
    {
        Header,
        Footer
    }

    /// <summary>What Create makes the PDF from.</summary>
    public enum ConvertFrom
    {
        TextOrSourceFile,
        HtmlSourceTextorHtmlSourcefile,
        TextFileOrAllowEdit,
        HtmlFileOrHtmlSourceFile
    }
}
