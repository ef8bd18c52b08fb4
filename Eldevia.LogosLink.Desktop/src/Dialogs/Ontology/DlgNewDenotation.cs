/*
 * Collects a range of the ontology's text and the concept it denotes. SetUp runs the base setup,
 * hides the identifier row, binds the range editor to the ontology's text and to the txContent
 * box, and fills the concept picker through the ontology window's concept filter. ValidateData
 * checks the base, then the range, then the target, stopping at the first failure.
 */
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Dialogs.Ontology
{
    /// <summary>
    /// Dialog for the definition of a new denotation: a range of the ontology's text and the
    /// concept it denotes. Denotations have no identifier.
    /// </summary>
    internal class DlgNewDenotation : DlgNewOntologyElement
    {
        private TextRangeEditor tredRange;
        private TextBox txContent;
        private ConceptPicker conpkTarget;
        private Label label2;
        private Label label3;
        private Label label4;

        public DlgNewDenotation()
        {
            InitializeComponent();
        }

        internal void SetUp(LoadedOntology lon, TextRange? tr, Concept? conTarget)
        {
            this.SetUp(lon);
            // With the identifier row hidden, the base ValidateData no longer checks the
            // identifier, so a denotation passes without one.
            this.LayOutIdentifierPanel(false);
            // A null range becomes TextRange.Empty. The lambda reads Data_Range each time it runs,
            // so it follows the editor's current range, and it returns an empty string for an
            // empty range instead of asking the ontology for text.
            this.tredRange.SetUp(lon.Ontology.TextContent.Text, tr ?? TextRange.Empty, this.txContent,
                () => this.Data_Range.IsEmpty ? string.Empty : lon.Ontology.TextContent.GetTextFromRange(this.Data_Range));
            // lon.OntologyWindow must be set here, since its ConceptFilter is read; conTarget may
            // be null.
            this.conpkTarget.SetUp(lon, lon.OntologyWindow!.ConceptFilter, false, conTarget!);
        }

        /// <summary>Data read from the dialog: range.</summary>
        internal TextRange Data_Range => this.tredRange.Range;

        /// <summary>Data read from the dialog: target concept.</summary>
        internal Concept Data_Target => this.conpkTarget.SelectedConcept;

        protected override bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }

            if (!this.tredRange.ValidateTextRangeEditor("Range", false))
            {
                return false;
            }

            if (!this.conpkTarget.ValidatePicker("Target", false))
            {
                return false;
            }

            return true;
        }

        private void InitializeComponent()
        {
            this.tredRange = new TextRangeEditor();
            this.txContent = new TextBox();
            this.conpkTarget = new ConceptPicker();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.paMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // paMain
            // 
            this.paMain.Controls.Add(this.tredRange);
            this.paMain.Controls.Add(this.txContent);
            this.paMain.Controls.Add(this.conpkTarget);
            this.paMain.Controls.Add(this.label2);
            this.paMain.Controls.Add(this.label3);
            this.paMain.Controls.Add(this.label4);
            // 
            // tredRange
            // 
            this.tredRange.AllowTextEdit = false;
            this.tredRange.Location = new Point(100, 12);
            this.tredRange.Name = "tredRange";
            this.tredRange.Size = new Size(195, 23);
            this.tredRange.TabIndex = 3;
            // 
            // txContent
            // 
            this.txContent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txContent.Location = new Point(100, 41);
            this.txContent.Multiline = true;
            this.txContent.Name = "txContent";
            this.txContent.Size = new Size(414, 46);
            this.txContent.TabIndex = 5;
            // 
            // conpkTarget
            // 
            this.conpkTarget.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.conpkTarget.Location = new Point(100, 93);
            this.conpkTarget.Name = "conpkTarget";
            this.conpkTarget.Size = new Size(414, 23);
            this.conpkTarget.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 15);
            this.label2.Name = "label2";
            this.label2.Size = new Size(43, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "&Range:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 44);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "&Content:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Size = new Size(42, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "&Target:";
            // 
            // DlgNewDenotation
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(526, 217);
            this.Name = "DlgNewDenotation";
            this.Text = "Add New Denotation";
            this.paMain.ResumeLayout(false);
            this.paMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
