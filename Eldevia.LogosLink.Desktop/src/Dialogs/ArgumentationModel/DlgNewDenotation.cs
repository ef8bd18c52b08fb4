/*
 * Builds a denotation from three inputs: a locution, a range within that locution's content, and a
 * target concept. SetUp fills the locution picker, and ShowLocution then copies the chosen
 * locution's content into the read-only box and the range editor. Changing the locution runs
 * ShowLocution again with the current range. ValidateData checks the base fields, the pickers and
 * the range, and then rejects a range that does not fit the chosen locution's content.
 */
namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
    using Eldevia.Basics.WinForms;
    using Eldevia.LogosLink.ArgumentationEngine;
    using Eldevia.LogosLink.Common;
    using Eldevia.LogosLink.Desktop.Controls;
    using Eldevia.LogosLink.OntologyEngine;
    using System.Windows.Forms;

    /// <summary>
    /// Creates a denotation: a range of a locution's content and the concept it denotes. The range
    /// is relative to the content of the chosen locution.
    /// </summary>
    internal class DlgNewDenotation : DlgNewArgumentationModelElement
    {
        //---------------------------------------------------------------

        private System.ComponentModel.IContainer components;
        private ItemPicker itpkLocution;
        private TextBox txLocutionContent;
        private TextRangeEditor tredRange;
        private ConceptPicker conpkTarget;
        private Label label1;
        private Label label2;
        private Label label3;

        //---------------------------------------------------------------

        public DlgNewDenotation()
        {
            InitializeComponent();
        }

        //---------------------------------------------------------------

        internal void SetUp(LoadedArgumentationModel larm, Locution locOwner, TextRange tr)
        {
            SetUp(larm);

            itpkLocution.SetUp(larm, false, larm.ArgumentationModel.Locutions, locOwner);
            // Must come after the locution picker is set up, because ShowLocution reads the
            // selected locution through Data_Locution.
            ShowLocution(tr);
            // The concept picker uses the model window's concept filter and starts with no concept
            // selected.
            conpkTarget.SetUp(larm, larm.ArgumentationModelWindow.ConceptFilter, false, null);
        }

        //---------------------------------------------------------------

        internal Locution Data_Locution => (Locution)itpkLocution.SelectedItem;

        internal TextRange Data_Range => tredRange.Range;

        internal Concept Data_Target => conpkTarget.SelectedConcept;

        //---------------------------------------------------------------

        private void ShowLocution(TextRange tr)
        {
            // With no locution selected, the content is the empty string. The editor then gets
            // empty text, and any given range that is not in bounds is replaced by
            // TextRange.Empty.
            string strContent = Data_Locution?.Content ?? string.Empty;
            txLocutionContent.Text = strContent;
            tredRange.SetUp(strContent, strContent.IsRangeInBounds(tr) ? tr : TextRange.Empty);
        }

        //---------------------------------------------------------------

        protected override bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }
            if (!itpkLocution.ValidatePicker("Locution", false))
            {
                return false;
            }
            if (!tredRange.ValidateTextRangeEditor("Range", false))
            {
                return false;
            }
            // This cross-field check needs the locution and range checks above to pass first,
            // since it reads Data_Locution. It is needed because a range typed into the editor can
            // still lie past the end of the content.
            if (!Data_Locution.Content.IsRangeInBounds(Data_Range))
            {
                CommonDialogs.ShowDlgExclamation("Validation", "The value for Range lies outside the content of the locution.");
                return false;
            }
            if (!conpkTarget.ValidatePicker("Target", false))
            {
                return false;
            }
            return true;
        }

        //---------------------------------------------------------------

        private void itpkLocution_EditValueChanged(object sender, System.EventArgs e)
        {
            // Passes the current range so it carries over to the new locution only when it still
            // fits that locution's content.
            ShowLocution(Data_Range);
        }

        //---------------------------------------------------------------

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //---------------------------------------------------------------

        private void InitializeComponent()
        {
            this.itpkLocution = new ItemPicker();
            this.txLocutionContent = new TextBox();
            this.tredRange = new TextRangeEditor();
            this.conpkTarget = new ConceptPicker();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.itpkLocution.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buCancel
            // 
            this.buCancel.Location = new System.Drawing.Point(439, 182);
            // 
            // buCreateAndEdit
            // 
            this.buCreateAndEdit.Location = new System.Drawing.Point(338, 182);
            // 
            // buCreate
            // 
            this.buCreate.Location = new System.Drawing.Point(257, 182);
            // 
            // itpkLocution
            // 
            this.itpkLocution.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.itpkLocution.Location = new System.Drawing.Point(100, 12);
            this.itpkLocution.Name = "itpkLocution";
            this.itpkLocution.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkLocution.Properties.NullText = "(none)";
            this.itpkLocution.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            this.itpkLocution.Size = new System.Drawing.Size(414, 20);
            this.itpkLocution.TabIndex = 1;
            this.itpkLocution.EditValueChanged += new System.EventHandler(this.itpkLocution_EditValueChanged);
            // 
            // txLocutionContent
            // 
            this.txLocutionContent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txLocutionContent.Location = new System.Drawing.Point(100, 38);
            this.txLocutionContent.Multiline = true;
            this.txLocutionContent.Name = "txLocutionContent";
            this.txLocutionContent.ReadOnly = true;
            this.txLocutionContent.ScrollBars = ScrollBars.Vertical;
            this.txLocutionContent.Size = new System.Drawing.Size(414, 69);
            this.txLocutionContent.TabIndex = 2;
            // 
            // tredRange
            // 
            this.tredRange.Location = new System.Drawing.Point(100, 113);
            this.tredRange.Name = "tredRange";
            this.tredRange.Size = new System.Drawing.Size(195, 23);
            this.tredRange.TabIndex = 4;
            // 
            // conpkTarget
            // 
            this.conpkTarget.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.conpkTarget.Location = new System.Drawing.Point(100, 142);
            this.conpkTarget.Name = "conpkTarget";
            this.conpkTarget.Size = new System.Drawing.Size(414, 23);
            this.conpkTarget.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Locution:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 116);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "&Range:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 145);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "&Target:";
            // 
            // DlgNewDenotation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 217);
            this.Controls.Add(this.itpkLocution);
            this.Controls.Add(this.txLocutionContent);
            this.Controls.Add(this.tredRange);
            this.Controls.Add(this.conpkTarget);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Name = "DlgNewDenotation";
            this.Text = "Add New Denotation";
            this.Controls.SetChildIndex(this.buCreate, 0);
            this.Controls.SetChildIndex(this.buCreateAndEdit, 0);
            this.Controls.SetChildIndex(this.buCancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.itpkLocution, 0);
            this.Controls.SetChildIndex(this.txLocutionContent, 0);
            this.Controls.SetChildIndex(this.tredRange, 0);
            this.Controls.SetChildIndex(this.conpkTarget, 0);
            ((System.ComponentModel.ISupportInitialize)(this.itpkLocution.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //---------------------------------------------------------------
    }
}
