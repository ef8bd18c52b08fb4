using Eldevia.LogosLink.Common;
using Microsoft.WindowsAPICodePack.Shell;
using System.Linq;

using DevExpress.Pdf;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Extracts the text from files or document objects.
/// </summary>
internal class TextExtractor
{
    private readonly string m_strFilename;

    /// <summary>
    /// Create a new extractor.
    /// </summary>
    /// <param name="strFilename">The name of the file containing the text to extract.</param>
    internal TextExtractor(string strFilename)
    {
        m_strFilename = strFilename;
    }

    /// <summary>
    /// Extract the title of the document.
    /// </summary>
    /// <returns>A string containing the title of the document.</returns>
    internal string ExtractTitle()
    {
        string strTitle;

        // GetFileNameExtension lowers the case, so a file named in upper case (PDF) also goes to
        // the PDF reader.
        if (FileSystemUtils.GetFileNameExtension(m_strFilename) == "pdf")
            strTitle = ExtractTitlePdf();
        else
            strTitle = ExtractTitleGeneric();

        return strTitle;
    }

    /// <summary>
    /// Extract the text from the document.
    /// </summary>
    /// <returns>A string containing the text of the document.</returns>
    internal string ExtractText()
    {
        string strText;

        if (FileSystemUtils.GetFileNameExtension(m_strFilename) == "pdf")
            strText = ExtractTextPdf();
        else
            strText = ExtractTextRtf();

        return strText;
    }

    private string ExtractTitlePdf()
    {
        using PdfDocumentProcessor pdf = new();

        pdf.LoadDocument(m_strFilename);

        string strTitle = pdf.Document.Title;
        
        // A PDF with no title in its document information falls back to the Windows shell Title
        // property, which can also be null.
        if (string.IsNullOrEmpty(strTitle))
            strTitle = ExtractTitleGeneric();
        
        return strTitle;
    }

    private string ExtractTitleGeneric()
    {
        var shellfile = ShellFile.FromFilePath(m_strFilename);
        // The shell property system returns a null value when the file has no title.
        return shellfile.Properties.System.Title.Value;
    }

    private string ExtractTextPdf()
    {
        using PdfDocumentProcessor pdf = new DevExpress.Pdf.PdfDocumentProcessor();

        pdf.LoadDocument(m_strFilename);

        return pdf.Text;
    }

    private string ExtractTextRtf()
    {
        using RichEditDocumentServer rds = new();

        rds.LoadDocument(m_strFilename);

        return rds.Text;
    }
}
