using System;
using System.ComponentModel;
using System.Globalization;

namespace AutoMate.Plugins.File.Actions
{
    /// <summary>
    /// Converts an enum to and from its member's index, so that a selector's SelectedIndex can
    /// bind to it: WPF has no default conversion between an enum and an int.
    /// </summary>
    public class IndexEnumConverter : EnumConverter
    {
        public IndexEnumConverter(Type type) : base(type)
        {
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(int) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(int) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is int index)
                return Enum.ToObject(EnumType, index);
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(int) && value != null)
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>Whether a PDF step reads a PDF file or works in a session.</summary>
    [TypeConverter(typeof(IndexEnumConverter))]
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

    /// <summary>What Convert makes.</summary>
    public enum ConvertTo
    {
        PDF,
        Text,
        Image
    }

    /// <summary>The format Extract saves a PDF's images in.</summary>
    public enum ImageFormat
    {
        Png,
        Jpeg,
        Bmp,
        Tiff
    }

    /// <summary>Where a header or footer sits across the page.</summary>
    public enum Alignment
    {
        Left,
        Center,
        Right
    }

    /// <summary>Whether a signature approves the PDF or certifies it.</summary>
    public enum SignatureType
    {
        Approval,
        Certification
    }

    public enum EncryptionLevel
    {
        RC4_40,
        RC4_128,
        AES_128,
        AES_256
    }

    /// <summary>What printing an encrypted PDF allows.</summary>
    public enum PrintPermission
    {
        None,
        LowResolution,
        HighResolution
    }

    /// <summary>What changes an encrypted PDF allows.</summary>
    public enum ChangePermission
    {
        None,
        FillForms,
        Comments,
        All
    }
}
