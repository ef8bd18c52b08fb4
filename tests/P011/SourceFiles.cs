/*
 * Builds minimal PDF, docx and RTF files that each hold one given text, so the tests can create
 * source files on the fly. WritePdf places the text on a single A4 page in Helvetica and sets the
 * title in the document information, which may be empty. WriteDocx writes one paragraph of one
 * run, and WriteRtf puts the text inside a fixed RTF frame with a single font.
 */
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Eldevia.Tests.P011
{
    /// <summary>
    /// Writes small source files of each kind the corpus can take text from.
    /// </summary>
    internal static class SourceFiles
    {
        public static void WritePdf(string strFilename, string strText, string strTitle)
        {
            var pdb = new PdfDocumentBuilder();
            var font = pdb.AddStandard14Font(Standard14Font.Helvetica);
            // The text is set in size 12 at x 25, y 700 in PDF points measured from the lower-left
            // corner, which puts it near the top of an A4 page.
            pdb.AddPage(PageSize.A4).AddText(strText, 12, new PdfPoint(25, 700), font);
            pdb.DocumentInformation.Title = strTitle;
            File.WriteAllBytes(strFilename, pdb.Build());
        }

        public static void WriteDocx(string strFilename, string strText)
        {
            using var wd = WordprocessingDocument.Create(strFilename, WordprocessingDocumentType.Document);
            wd.AddMainDocumentPart().Document = new W.Document(new W.Body(new W.Paragraph(new W.Run(new W.Text(strText)))));
        }

        public static void WriteRtf(string strFilename, string strText) =>
            File.WriteAllText(strFilename, @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0 " + strText + @"\par}");
    }
}
