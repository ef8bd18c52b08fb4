// Stand-in for DevExpress.XtraRichEdit.RichEditDocumentServer: loads a document file and gives its
// plain text. .docx is read through DocumentFormat.OpenXml, RTF through a Windows Forms RichTextBox,
// any other file as plain text.
using System.Text;
using Wp = global::DocumentFormat.OpenXml.Wordprocessing;

namespace DevExpress.XtraRichEdit;

public class RichEditDocumentServer : IDisposable
{
    public string Text { get; set; } = string.Empty;

    public void LoadDocument(string strFilename)
    {
        // This stub keeps only the plain text of the file; DevExpress loads a whole formatted
        // document.
        Text = DocumentText.Read(strFilename);
    }

    /// <summary>
    /// Empty in this stub, which holds no document; the DevExpress server frees its document here.
    /// </summary>
    public void Dispose()
    {
    }
}

internal static class DocumentText
{
    internal static string Read(string strFilename)
    {
        string strExt = Path.GetExtension(strFilename).ToLowerInvariant();
        if(strExt == ".docx" || strExt == ".docm" || strExt == ".dotx")
            return ReadDocx(strFilename);

        string strContent = File.ReadAllText(strFilename);
        if(strExt == ".rtf" || strContent.StartsWith(@"{\rtf", StringComparison.Ordinal))
            return RtfToText(strContent);
        return strContent;
    }

    internal static string RtfToText(string strRtf)
    {
        using RichTextBox rtb = new();
        rtb.Rtf = strRtf;
        return rtb.Text;
    }

    private static string ReadDocx(string strFilename)
    {
        using var doc = global::DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(strFilename, false);
        Wp.Body body = doc.MainDocumentPart?.Document?.Body;
        if(body == null)
            return string.Empty;

        StringBuilder sb = new();
        foreach(Wp.Paragraph para in body.Descendants<Wp.Paragraph>())
        {
            if(sb.Length > 0)
                sb.AppendLine();
            foreach(var elm in para.Descendants())
            {
                switch(elm)
                {
                    case Wp.Text t: sb.Append(t.Text); break;
                    case Wp.TabChar: sb.Append('\t'); break;
                    case Wp.Break: sb.AppendLine(); break;
                }
            }
        }
        return sb.ToString();
    }
}
