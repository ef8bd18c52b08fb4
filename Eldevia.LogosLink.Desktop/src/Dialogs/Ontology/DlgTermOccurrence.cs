/*
 * Lets the user choose a range of the ontology text that a term belongs to and shows the text of
 * that range. SetUp hands the range editor the whole text, the starting range, the content box and
 * a callback that reads the text of the current Data_Range. OK closes the dialog only once the
 * range editor validates, and the caller then reads Data_Range.
 */
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Dialogs.Ontology
{
    /// <summary>
    /// Adds or edits an occurrence of a term: a range of the ontology's text.
    /// </summary>
    internal class DlgTermOccurrence : Form
    {
        private Label label1;
        private TextRangeEditor tredRange;
        private Label label2;
        private TextBox txContent;
        private Button buOk;
        private Button buCancel;

        public DlgTermOccurrence()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new occurrence starts at trng; an edited one at its own range.
        /// </summary>
        internal void SetUp(Term te, DialogMode dmo, TermOccurrence? teo, TextRange? trng)
        {
            Text = (dmo == DialogMode.AddNew ? "Add New Occurrence of Term " : "Edit Occurrence of Term ") + $"'{te.Name}'";
            TextContent txcon = te.Owner.TextContent;
            // In Edit mode teo must not be null. In AddNew mode a null trng falls back to
            // TextRange.Empty.
            TextRange tr = dmo == DialogMode.Edit ? teo!.TextRange : trng ?? TextRange.Empty;
            // For an empty range the callback returns an empty string instead of asking the text
            // content for it.
            tredRange.SetUp(txcon.Text, tr, txContent,
                () => Data_Range.IsEmpty ? string.Empty : txcon.GetTextFromRange(Data_Range));
        }

        internal TextRange Data_Range => tredRange.Range;

        private bool ValidateData()
        {
            if (!tredRange.ValidateTextRangeEditor("Range", false))
            {
                return false;
            }
            return true;
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
            {
                return;
            }
            // Reached only after validation, so a caller that sees OK gets a range that passed
            // ValidateTextRangeEditor.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.tredRange = new TextRangeEditor();
            this.label2 = new Label();
            this.txContent = new TextBox();
            this.buOk = new Button();
            this.buCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(43, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Range:";
            // 
            // tredRange
            // 
            this.tredRange.AllowTextEdit = false;
            this.tredRange.Location = new Point(100, 12);
            this.tredRange.Name = "tredRange";
            this.tredRange.Size = new Size(195, 23);
            this.tredRange.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "&Content:";
            // 
            // txContent
            // 
            this.txContent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txContent.Location = new Point(100, 41);
            this.txContent.Multiline = true;
            this.txContent.Name = "txContent";
            this.txContent.Size = new Size(332, 69);
            this.txContent.TabIndex = 3;
            // 
            // buOk
            // 
            this.buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buOk.Location = new Point(276, 128);
            this.buOk.Name = "buOk";
            this.buOk.Size = new Size(75, 23);
            this.buOk.TabIndex = 1001;
            this.buOk.Text = "OK";
            this.buOk.UseVisualStyleBackColor = true;
            this.buOk.Click += new EventHandler(this.buOk_Click);
            // 
            // buCancel
            // 
            this.buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buCancel.DialogResult = DialogResult.Cancel;
            this.buCancel.Location = new Point(357, 128);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new Size(75, 23);
            this.buCancel.TabIndex = 1002;
            this.buCancel.Text = "Cancel";
            this.buCancel.UseVisualStyleBackColor = true;
            // 
            // DlgTermOccurrence
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new Size(444, 163);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tredRange);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txContent);
            this.Controls.Add(this.buOk);
            this.Controls.Add(this.buCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgTermOccurrence";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "(DlgTermOccurrence)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
