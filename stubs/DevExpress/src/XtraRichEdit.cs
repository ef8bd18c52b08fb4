// Stand-in for DevExpress.XtraRichEdit's editor control: a Windows Forms RichTextBox that loads
// documents through the same readers as RichEditDocumentServer.
namespace DevExpress.XtraRichEdit
{
    public enum DocumentFormat { Undefined, PlainText }
    public enum RichEditRulerVisibility { Auto, Hidden }

    public class RulerOptions
    {
        public RichEditRulerVisibility Visibility { get; set; }
    }

    public class DocumentSaveOptions
    {
        public DocumentFormat CurrentFormat { get; set; }
    }

    public class RichEditControlOptions
    {
        public DocumentSaveOptions DocumentSaveOptions { get; } = new();
        public RulerOptions HorizontalRuler { get; } = new();
        public RulerOptions VerticalRuler { get; } = new();
    }

    public class RichEditControl : RichTextBox
    {
        public RichEditControlOptions Options { get; } = new();

        /// <summary>Shows an RTF file with its formatting and any other document as plain text.</summary>
        public void LoadDocument(string fileName)
        {
            string strExt = System.IO.Path.GetExtension(fileName).ToLowerInvariant();
            if(strExt == ".rtf")
                LoadFile(fileName, RichTextBoxStreamType.RichText);
            else
                Text = DocumentText.Read(fileName);
        }
    }
}
