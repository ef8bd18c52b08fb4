// Stand-in for DevExpress.XtraPdfViewer: a viewer that shows a PDF file's text, read through PdfPig.
namespace DevExpress.XtraPdfViewer
{
    public enum PdfNavigationPaneVisibility { Default, Hidden }

    public class PdfViewer : Control
    {
        private readonly TextBox m_tx = new() { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };

        public PdfViewer() { Controls.Add(m_tx); }

        /// <summary>
        /// Only stored in this stub, unlike DevExpress, where it shows or hides the navigation
        /// pane.
        /// </summary>
        public PdfNavigationPaneVisibility NavigationPaneInitialVisibility { get; set; }

        public bool ReadOnly { get; set; }

        public void LoadDocument(string fileName)
        {
            using Pdf.PdfDocumentProcessor pdf = new();
            pdf.LoadDocument(fileName);
            m_tx.Text = pdf.Text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
        }
    }
}
