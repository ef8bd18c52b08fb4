using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop.Controls;
using Label = System.Windows.Forms.Label;

namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
    /// <summary>
    /// Base of the dialogs that add documents to a corpus: it holds the folder picker that every
    /// one of them offers, below the dialog's own controls.
    /// </summary>
    internal class DlgNewDocumentsBase : DlgNewCorpusElement
    {
        private Label laFolder;
        protected ItemPicker itpkFolder;

        public DlgNewDocumentsBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The folder picker offers every folder of the corpus, with foOwner, or else the root
        /// folder, preselected.
        /// </summary>
        internal virtual void SetUp(LoadedCorpus lcor, Folder foOwner)
        {
            SetUp(lcor);
            itpkFolder.SetUp(lcor, false, lcor.Corpus.AllFolders, foOwner ?? lcor.Corpus.RootFolder);
        }

        /// <summary>
        /// The DPI of the display the dialog is on. Mono's Windows Forms has no Control.DeviceDpi;
        /// there the dialog's graphics give it.
        /// </summary>
        protected new int DeviceDpi
        {
            get
            {
                if (typeof(Control).GetProperty(nameof(DeviceDpi))?.GetValue(this) is int iDpi)
                    return iDpi;

                using Graphics g = CreateGraphics();
                return Convert.ToInt32(g.DpiX);
            }
        }

        internal Folder Data_Folder => (Folder)itpkFolder.SelectedItem;

        protected override bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }
            if (!itpkFolder.ValidatePicker("Folder", false))
            {
                return false;
            }
            return true;
        }

        private void InitializeComponent()
        {
            this.laFolder = new Label();
            this.itpkFolder = new ItemPicker();
            ((System.ComponentModel.ISupportInitialize)(this.itpkFolder.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // laFolder
            // 
            this.laFolder.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.laFolder.AutoSize = true;
            this.laFolder.Location = new Point(12, 135);
            this.laFolder.Name = "laFolder";
            this.laFolder.Size = new Size(43, 15);
            this.laFolder.TabIndex = 990;
            this.laFolder.Text = "F&older:";
            // 
            // itpkFolder
            // 
            this.itpkFolder.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.itpkFolder.Location = new Point(12, 153);
            this.itpkFolder.Name = "itpkFolder";
            this.itpkFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkFolder.Properties.NullText = "(none)";
            this.itpkFolder.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.itpkFolder.Size = new Size(502, 20);
            this.itpkFolder.TabIndex = 991;
            // 
            // DlgNewDocumentsBase
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.itpkFolder);
            this.Controls.Add(this.laFolder);
            this.Name = "DlgNewDocumentsBase";
            ((System.ComponentModel.ISupportInitialize)(this.itpkFolder.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
