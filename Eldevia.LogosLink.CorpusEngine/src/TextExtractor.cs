/*
 * Pulls a title and plain text from one file whose path is fixed at construction, choosing a
 * reader by the file name extension. PDFs go through the DevExpress PDF processor, XML and JSON
 * through the .NET parsers, and every other extension through the DevExpress rich-edit server. A
 * title comes from PDF metadata when there is one, and otherwise from the file name without its
 * extension. Each call opens and reads the file again; nothing is cached between calls.
 */
using System;
using System.IO;

namespace Eldevia.LogosLink.CorpusEngine
{
    internal class TextExtractor
    {
        private readonly string m_strFilename;

        internal TextExtractor(string strFilename)
        {
            m_strFilename = strFilename;
        }

        internal string ExtractTitle()
        {
            string strTitle;

            // Any extension other than "pdf", as returned by GetFileNameExtension, takes its title
            // from the file name.
            if(LogosLink.Common.FileSystemUtils.GetFileNameExtension(m_strFilename) == "pdf")
            {
                strTitle = ExtractTitlePdf();
            }
            else
            {
                strTitle = ExtractTitleGeneric();
            }

            return strTitle;
        }

        internal string ExtractText()
        {
            string strTextExtract;
            string strExt = LogosLink.Common.FileSystemUtils.GetFileNameExtension(m_strFilename);
            switch(strExt)
            {
                case "pdf":
                    strTextExtract = ExtractTextPdf();
                    break;

                case "xml":
                    strTextExtract = ExtractTextXml();
                    break;

                case "json":
                    strTextExtract = ExtractTextJson();
                    break;

                // Any extension not matched above, including an empty one, is handed to the
                // rich-edit loader.
                default:
                    strTextExtract = ExtractTextRtf();
                    break;
            }

            return strTextExtract;
        }

        private string ExtractTitlePdf()
        {
            // The processor is disposed when the using block ends, after the title has been read.
            using(DevExpress.Pdf.PdfDocumentProcessor processor = new())
            {
                processor.LoadDocument(m_strFilename);
                string strTitle = processor.Document.Title;
                
                // A missing or empty metadata title falls back to the file name, so "report.pdf"
                // without a Title yields "report".
                if(string.IsNullOrEmpty(strTitle))
                {
                    strTitle = ExtractTitleGeneric();
                }

                return strTitle;
            }
        }

        private string ExtractTitleGeneric()
        {
            return Path.GetFileNameWithoutExtension(m_strFilename);
        }

        private string ExtractTextPdf()
        {
            using(DevExpress.Pdf.PdfDocumentProcessor processor = new())
            {
                processor.LoadDocument(m_strFilename);
                return processor.Text;
            }
        }

        private string ExtractTextRtf()
        {
            using(DevExpress.XtraRichEdit.RichEditDocumentServer server = new())
            {
                server.LoadDocument(m_strFilename);
                return server.Text;
            }
        }

        private string ExtractTextXml()
        {
            System.Xml.XmlDocument xmldoc = new();
            // With no resolver, external resources such as referenced DTDs are not fetched while
            // the file loads.
            xmldoc.XmlResolver = null;
            xmldoc.Load(m_strFilename);
            // The XPath selects every text node at any depth; attribute values are not included.
            System.Xml.XmlNodeList xmlNodeList = xmldoc.SelectNodes("//text()");
            System.Collections.Generic.List<string> strTextLines = [];

            foreach(System.Xml.XmlNode xmlElm in xmlNodeList)
            {
                // Whitespace-only nodes such as indentation between elements are skipped, and the
                // rest are trimmed and joined one per line. Example: <a> Hello <b>World</b></a>
                // yields "Hello", a newline, then "World".
                if(!string.IsNullOrWhiteSpace(xmlElm.Value))
                {
                    strTextLines.Add(xmlElm.Value.Trim());
                }
            }

            return string.Join(Environment.NewLine, strTextLines);
        }
        private string ExtractTextJson()
        {
            // The whole file is read into memory before parsing, and the parsed document is
            // disposed when the method returns.
            string strJsonContent = File.ReadAllText(m_strFilename);
            using System.Text.Json.JsonDocument root = System.Text.Json.JsonDocument.Parse(strJsonContent);
            System.Collections.Generic.List<string> strTextLines = [];
            ExtractTextJson_Traverse(root.RootElement, strTextLines);
            return string.Join(Environment.NewLine, strTextLines);
        }

        private static void ExtractTextJson_Traverse(System.Text.Json.JsonElement jelm, System.Collections.Generic.List<string> strsTextLines)
        {
            // Only string values are collected, in document order; property names, numbers,
            // booleans and nulls are dropped. Example: {"t":"Hi","n":3,"a":["x",{"y":"z"}]} yields
            // the lines Hi, x and z.
            switch(jelm.ValueKind)
            {
                // Any value kind not listed is grouped with the ignored kinds, so it adds nothing.
                default:
                case System.Text.Json.JsonValueKind.Undefined:
                case System.Text.Json.JsonValueKind.Number:
                case System.Text.Json.JsonValueKind.True:
                case System.Text.Json.JsonValueKind.False:
                case System.Text.Json.JsonValueKind.Null:
                    break;

                case System.Text.Json.JsonValueKind.String:
                    strsTextLines.Add(jelm.GetString());
                    break;

                case System.Text.Json.JsonValueKind.Array:
                    foreach(System.Text.Json.JsonElement element in jelm.EnumerateArray())
                    {
                        ExtractTextJson_Traverse(element, strsTextLines);
                    }
                    break;

                case System.Text.Json.JsonValueKind.Object:
                    foreach(System.Text.Json.JsonProperty prop in jelm.EnumerateObject())
                    {
                        ExtractTextJson_Traverse(prop.Value, strsTextLines);
                    }
                    break;
            }
        }
    }
}
