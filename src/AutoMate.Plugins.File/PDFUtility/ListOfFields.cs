using System.Collections.Generic;
using System.Linq;
using UglyToad.PdfPig;
using UglyToad.PdfPig.AcroForms;

namespace AutoMate.Plugins.File.PDFUtility
{
    /// <summary>Reads the names of a PDF's form fields.</summary>
    public class ListOfFields
    {
        /// <summary>
        /// The names of the PDF's form fields, empty where it has no form. Throws where the file
        /// is missing or is no PDF.
        /// </summary>
        public List<string> AllFields(string pdf)
        {
            using (PdfDocument document = PdfDocument.Open(pdf))
            {
                if (!document.TryGetForm(out AcroForm form))
                    return new List<string>();
                return form.Fields.Select(field => field.Information.PartialName).ToList();
            }
        }
    }
}
