using System.Collections.Generic;
using System.Linq;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;

namespace AutoMate.Plugins.File.PDFUtility
{
    /// <summary>Reads the names of the files embedded in a PDF.</summary>
    public class ListOfAttachments
    {
        /// <summary>
        /// The names of the PDF's embedded files, empty where it has none. Throws where the file
        /// is missing or is no PDF.
        /// </summary>
        public List<string> AllAttachments(string pdf)
        {
            using (PdfDocument document = PdfDocument.Open(pdf))
            {
                if (!document.Advanced.TryGetEmbeddedFiles(out IReadOnlyList<EmbeddedFile> files))
                    return new List<string>();
                return files.Select(file => file.Name).ToList();
            }
        }
    }
}
