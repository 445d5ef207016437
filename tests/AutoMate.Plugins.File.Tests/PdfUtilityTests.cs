/*
 * Builds minimal one-page PDFs as ASCII text with a hand-computed cross-reference table and writes
 * each to a temporary file. It then checks the names that ListOfAttachments.AllAttachments and
 * ListOfFields.AllFields return. Attachments come from the catalog's EmbeddedFiles name tree, and
 * fields come from the AcroForm field tree by full name, each once. A PDF with neither gives empty
 * results, and a missing file throws InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using AutoMate.Plugins.File.PDFUtility;
using Xunit;

namespace AutoMate.Plugins.File.Tests
{
    /// <summary>
    /// The names the attachment browser and the Set step offer, read from small PDFs made here.
    /// </summary>
    public class PdfUtilityTests
    {
        /// <summary>Writes a one-page PDF whose catalog holds the given extra entries and objects 4 on.</summary>
        private static string WritePdf(string catalogEntries, params string[] extraObjects)
        {
            // Objects 1 to 3 are always the catalog, the page tree and its single page. Extra
            // objects are numbered from 4 in the order given.
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R " + catalogEntries + " >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 200 200] >>"
            };
            objects.AddRange(extraObjects);
            var pdf = new StringBuilder("%PDF-1.7\n");
            var offsets = new List<int>();
            // Object i gets number i + 1. Its offset is recorded before it is appended, so each
            // xref entry points at the start of its "N 0 obj" line.
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            // The xref subsection starts at 0 with Count + 1 entries. Entry 0 heads the free list,
            // and each entry ends in a space and newline so it is exactly 20 bytes.
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets)
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            // /Size counts entry 0 too, and startxref gives the xref table's offset recorded
            // above.
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pdf");
            // ASCII makes each character one byte, so the character offsets above are byte
            // offsets.
            System.IO.File.WriteAllText(path, pdf.ToString(), Encoding.ASCII);
            return path;
        }

        private static string EmbeddedFile(string name, int contentObject)
        {
            // Both /F and /UF carry the name, and /EF points at the object that holds the file's
            // stream.
            return "<< /Type /Filespec /F (" + name + ") /UF (" + name + ") /EF << /F " + contentObject + " 0 R >> >>";
        }

        [Fact]
        public void AllAttachmentsNamesEveryEmbeddedFile()
        {
            // Object 4 is the name tree, pairing each name with filespec 5 or 6. Both filespecs
            // share stream 7.
            string pdf = WritePdf("/Names << /EmbeddedFiles 4 0 R >>",
                "<< /Names [(invoice.txt) 5 0 R (rows.csv) 6 0 R] >>",
                EmbeddedFile("invoice.txt", 7),
                EmbeddedFile("rows.csv", 7),
                "<< /Type /EmbeddedFile /Length 5 >>\nstream\nhello\nendstream");

            // The names are expected in name-tree order.
            Assert.Equal(new[] { "invoice.txt", "rows.csv" }, new ListOfAttachments().AllAttachments(pdf));
        }

        private static string Widget(string entries)
        {
            // Each widget is a merged field and annotation dictionary on page object 3.
            return "<< " + entries + " /Rect [10 10 100 30] /P 3 0 R /Subtype /Widget /Type /Annot >>";
        }

        [Fact]
        public void AllFieldsNamesEachTerminalFieldOnceByItsFullName()
        {
            // customer is a group over name; a nameless root adds nothing to the names of approved and note.
            string pdf = WritePdf("/AcroForm << /Fields [4 0 R 5 0 R 6 0 R] >>",
                "<< /T (customer) /Kids [7 0 R] >>",
                Widget("/FT /Btn /T (approved)"),
                "<< /Kids [8 0 R 9 0 R] >>",
                Widget("/FT /Tx /T (name) /Parent 4 0 R"),
                Widget("/FT /Btn /T (approved) /Parent 6 0 R"),
                Widget("/FT /Tx /T (note) /Parent 6 0 R"));

            // Object 7 under group 4 gives "customer.name". Objects 5 and 8 are both named
            // "approved", but the name is expected once, in first-seen order.
            Assert.Equal(new[] { "customer.name", "approved", "note" }, new ListOfFields().AllFields(pdf));
        }

        [Fact]
        public void APdfWithNeitherGivesNoNames()
        {
            // An empty entry string leaves the catalog with neither /Names nor /AcroForm.
            string pdf = WritePdf("");

            Assert.Empty(new ListOfAttachments().AllAttachments(pdf));
            Assert.Empty(new ListOfFields().AllFields(pdf));
        }

        [Fact]
        public void AMissingFileThrowsForTheCallerToCatch()
        {
            // A random name in the temp folder, which no file has.
            string missing = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pdf");

            // Both readers throw InvalidOperationException for a missing file, so a caller
            // catching that one type handles it.
            Assert.Throws<InvalidOperationException>(() => new ListOfAttachments().AllAttachments(missing));
            Assert.Throws<InvalidOperationException>(() => new ListOfFields().AllFields(missing));
        }
    }
}
