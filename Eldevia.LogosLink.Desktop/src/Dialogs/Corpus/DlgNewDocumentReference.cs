/*
 * Collects the owner document, target document and kinds of a new document reference. SetUp runs
 * the base setup, then loads both pickers with every document of the corpus and preselects the
 * given ones. The kinds editor is filled from the corpus's reference-kind option list.
 */
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop.Controls;
using Label = System.Windows.Forms.Label;

namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
    /// <summary>
    /// Gets the owner and target documents of a new document reference, and its kinds.
    /// </summary>
    internal class DlgNewDocumentReference : DlgNewCorpusElement
    {
        private Label label1;
        private ItemPicker itpkOwnerDocument;
        private Label label2;
        private ItemPicker itpkTargetDocument;
        private Label label3;
        private OptionListTokenEditor opltokedKinds;

        public DlgNewDocumentReference()
        {
            InitializeComponent();
            UiUtils.SetPrincipalTextColour(itpkTargetDocument);
        }

        /// <summary>
        /// No SetUp(LoadedCorpus) is declared here, so the first call goes to the base version
        /// before the pickers are filled.
        /// </summary>
        internal void SetUp(LoadedCorpus lcor, Document docOwner, Document docTarget)
        {
            SetUp(lcor);
            itpkOwnerDocument.SetUp(lcor, false, lcor.Corpus.AllDocuments, docOwner);
            itpkTargetDocument.SetUp(lcor, false, lcor.Corpus.AllDocuments, docTarget);
            opltokedKinds.SetUp(lcor.Corpus.DocumentReferenceKindsOptionList);
        }

        internal Document Data_OwnerDocument => (Document)itpkOwnerDocument.SelectedItem;

        internal Document Data_TargetDocument => (Document)itpkTargetDocument.SelectedItem;

        /// <summary>
        /// A new list is built on every read, so changing the result leaves the editor untouched.
        /// </summary>
        internal List<OptionItem> Data_Kinds => opltokedKinds.GetSelectedOptionItems().ToList();

        protected override bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }
            if (!itpkOwnerDocument.ValidatePicker("Owner Document", false))
            {
                return false;
            }
            if (!itpkTargetDocument.ValidatePicker("Target Document", false))
            {
                return false;
            }
            // The kinds are not checked here, so a reference can be created with no kinds
            // selected.
            return true;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.itpkOwnerDocument = new ItemPicker();
            this.label2 = new Label();
            this.itpkTargetDocument = new ItemPicker();
            this.label3 = new Label();
            this.opltokedKinds = new OptionListTokenEditor();
            ((System.ComponentModel.ISupportInitialize)(this.itpkOwnerDocument.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkTargetDocument.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buCancel
            // 
            this.buCancel.Location = new Point(439, 110);
            // 
            // buCreateAndEdit
            // 
            this.buCreateAndEdit.Location = new Point(338, 110);
            // 
            // buCreate
            // 
            this.buCreate.Location = new Point(257, 110);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(43, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Owner:";
            // 
            // itpkOwnerDocument
            // 
            this.itpkOwnerDocument.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.itpkOwnerDocument.Location = new Point(100, 12);
            this.itpkOwnerDocument.Name = "itpkOwnerDocument";
            this.itpkOwnerDocument.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkOwnerDocument.Properties.NullText = "(none)";
            this.itpkOwnerDocument.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            this.itpkOwnerDocument.Size = new Size(414, 20);
            this.itpkOwnerDocument.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new Size(40, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "&Target:";
            // 
            // itpkTargetDocument
            // 
            this.itpkTargetDocument.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.itpkTargetDocument.Location = new Point(100, 38);
            this.itpkTargetDocument.Name = "itpkTargetDocument";
            this.itpkTargetDocument.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkTargetDocument.Properties.NullText = "(none)";
            this.itpkTargetDocument.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            this.itpkTargetDocument.Size = new Size(414, 20);
            this.itpkTargetDocument.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new Size(38, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "&Kinds:";
            // 
            // opltokedKinds
            // 
            this.opltokedKinds.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.opltokedKinds.Location = new Point(100, 64);
            this.opltokedKinds.Name = "opltokedKinds";
            this.opltokedKinds.Size = new Size(414, 20);
            this.opltokedKinds.TabIndex = 5;
            // 
            // DlgNewDocumentReference
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(526, 145);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.itpkOwnerDocument);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.itpkTargetDocument);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.opltokedKinds);
            this.Name = "DlgNewDocumentReference";
            this.Text = "Add New Document Reference";
            this.Controls.SetChildIndex(this.buCreate, 0);
            this.Controls.SetChildIndex(this.buCreateAndEdit, 0);
            this.Controls.SetChildIndex(this.buCancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.itpkOwnerDocument, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.itpkTargetDocument, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.opltokedKinds, 0);
            ((System.ComponentModel.ISupportInitialize)(this.itpkOwnerDocument.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkTargetDocument.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
