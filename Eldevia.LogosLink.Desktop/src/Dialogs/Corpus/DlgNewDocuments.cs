/*
 * Collects titles, one per line, for documents that are made without files in a folder of a loaded
 * corpus; SetUp is inherited from DlgNewDocumentsBase and only passes its corpus and folder on.
 * ValidateData overrides the base check, so the base's checks run first and the titles are checked
 * only if they pass.
 */
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.CorpusEngine;
using Label = System.Windows.Forms.Label;

namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
    /// <summary>
    /// Adds documents without files: one document for each title line, in the chosen folder.
    /// </summary>
    internal class DlgNewDocuments : DlgNewDocumentsBase
    {
        private Label label1;
        /// <summary>
        /// Multiline box that Data_Titles splits on Environment.NewLine; on Windows "  Intro
        /// \r\n\r\nNotes" gives "Intro" and "Notes".
        /// </summary>
        private TextBox txTitles;

        public DlgNewDocuments()
        {
            InitializeComponent();
            UiUtils.SetPrincipalTextColour(txTitles);
        }

        internal override void SetUp(LoadedCorpus lcor, Folder foOwner)
        {
            base.SetUp(lcor, foOwner);
        }

        /// <summary>
        /// Lines are trimmed and blank ones dropped. Repeated titles are kept, for each one makes
        /// a document of its own.
        /// </summary>
        internal IEnumerable<string> Data_Titles => txTitles.Text.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries).Select(str => str.Trim()).Where(str => str.Length > 0);

        /// <summary>
        /// Stops at the first failing check and returns false, so a failing base check leaves the
        /// titles box unchecked.
        /// </summary>
        protected override bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }
            if (!txTitles.ValidateTextBoxLines("Titles", false, 1, 256, 1, int.MaxValue))
            {
                return false;
            }
            return true;
        }

        private void DlgNewDocuments_Shown(object sender, EventArgs e)
        {
            // Puts the caret in the titles box when the dialog first appears, so typing can start
            // at once.
            txTitles.Focus();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txTitles = new TextBox();
            this.SuspendLayout();
            // 
            // DlgNewDocuments
            // 
            this.ClientSize = new Size(526, 317);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(116, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Titles (one per line):";
            // 
            // txTitles
            // 
            this.txTitles.AcceptsReturn = true;
            this.txTitles.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txTitles.Location = new Point(12, 27);
            this.txTitles.Multiline = true;
            this.txTitles.Name = "txTitles";
            this.txTitles.ScrollBars = ScrollBars.Vertical;
            this.txTitles.Size = new Size(502, 196);
            this.txTitles.TabIndex = 1;
            // 
            // DlgNewDocuments
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.txTitles);
            this.Controls.Add(this.label1);
            this.Name = "DlgNewDocuments";
            this.Text = "Add New Documents";
            this.Shown += new EventHandler(this.DlgNewDocuments_Shown);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txTitles, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
