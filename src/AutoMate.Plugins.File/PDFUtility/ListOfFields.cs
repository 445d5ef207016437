using System.Collections.Generic;
using UglyToad.PdfPig;
using UglyToad.PdfPig.AcroForms;
using UglyToad.PdfPig.AcroForms.Fields;

namespace AutoMate.Plugins.File.PDFUtility
{
    /// <summary>Reads the names of a PDF's form fields.</summary>
    public class ListOfFields
    {
        /// <summary>
        /// The fully qualified names of the PDF's terminal form fields, each once, empty where it has
        /// no form. Throws where the file is missing or is no PDF.
        /// </summary>
        public List<string> AllFields(string pdf)
        {
            using (PdfDocument document = PdfDocument.Open(pdf))
            {
                var names = new List<string>();
                if (document.TryGetForm(out AcroForm form))
                    foreach (AcroFieldBase field in form.Fields)
                        AddTerminalNames(field, null, names);
                return names;
            }
        }

        /// <summary>
        /// Adds the name of each terminal field at or under the field: the partial names of it and of
        /// its ancestors joined by '.', where a node with no partial name adds nothing.
        /// </summary>
        private static void AddTerminalNames(AcroFieldBase field, string parentName, List<string> names)
        {
            string partialName = field.Information.PartialName;
            string name = string.IsNullOrEmpty(partialName) ? parentName
                : parentName == null ? partialName : parentName + "." + partialName;
            if (field is AcroNonTerminalField group)
            {
                foreach (AcroFieldBase child in group.Children)
                    AddTerminalNames(child, name, names);
            }
            else if (name != null && !names.Contains(name))
                names.Add(name);
        }
    }
}
