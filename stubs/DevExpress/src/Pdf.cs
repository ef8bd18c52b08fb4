// Stand-in for DevExpress.Pdf: a PDF document processor that reads the title and text through PdfPig.
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace DevExpress.Pdf;

/// <summary>The document information of a loaded PDF.</summary>
public class PdfDocument
{
    public string Title { get; set; }
}

/// <summary>Loads a PDF file and gives its document information and text.</summary>
public class PdfDocumentProcessor : IDisposable
{
    private UglyToad.PdfPig.PdfDocument m_pdf;

    public PdfDocument Document { get; private set; }

    public void LoadDocument(string strFilename)
    {
        m_pdf?.Dispose();
        m_pdf = UglyToad.PdfPig.PdfDocument.Open(strFilename);
        Document = new PdfDocument { Title = m_pdf.Information.Title };
    }

    /// <summary>The text of every page in reading order, one page after another.</summary>
    public string Text
    {
        get
        {
            if(m_pdf == null)
                return string.Empty;
            return string.Join(Environment.NewLine, m_pdf.GetPages().Select(p => ContentOrderTextExtractor.GetText(p)));
        }
    }

    public void Dispose()
    {
        m_pdf?.Dispose();
        m_pdf = null;
    }
}
