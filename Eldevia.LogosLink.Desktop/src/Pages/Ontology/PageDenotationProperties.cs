/*
 * Edits a denotation, which links a range of the ontology's text to a target concept. SetUp
 * records the denotation and connects the range editor to the whole text, the content box and a
 * reader for the range's text. It connects the concept picker to the window's concept filter, then
 * runs the base page's SetUp. ShowData copies the current range and target into those controls.
 * Each Validating handler writes a control's value back through UiUtils.SetProperty and cancels
 * the event, keeping focus there, when that call reports failure. The range handlers also raise a
 * text-range change.
 */
using Eldevia.LogosLink.OntologyEngine;
using System;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology
{
    internal class PageDenotationProperties : PageOntologyElementProperties
    {
        private System.ComponentModel.IContainer components = null;

        private Controls.ConceptPicker conpkTarget;
        private Controls.TextRangeEditor tredRange;
        private TextBox txContent;
        private Label label3;
        private Label label5;
        private Label label6;

        public PageDenotationProperties()
        {
            this.InitializeComponent();

            // The content box gets focus when the page is shown and uses the principal text
            // colour, which RefreshSettings reapplies.
            this.FocusOnShown = txContent;
            UiUtils.SetPrincipalTextColour(txContent);
        }

        internal void SetUp(LoadedOntology lon, Denotation den)
        {
            this.Denotation = den;
            // The lambda reads this.Denotation when it runs, so it follows whichever denotation is
            // held at that time rather than the one passed in here.
            tredRange.SetUp(lon.Ontology.TextContent.Text, den.Range, txContent, () => lon.Ontology.TextContent.GetTextFromRange(this.Denotation.Range));
            conpkTarget.SetUp(lon, lon.OntologyWindow.ConceptFilter, false, this.Denotation.Target);
            base.SetUp(lon, den);
        }

        internal Denotation Denotation { get; private set; }
        protected internal override OntologyElement OntologyElement => this.Denotation;

        protected internal override void RefreshSettings()
        {
            base.RefreshSettings();
            UiUtils.SetPrincipalTextColour(txContent);
        }

        protected internal override void ShowData()
        {
            tredRange.Range = this.Denotation.Range;
            conpkTarget.SelectedConcept = this.Denotation.Target;
            base.ShowData();
        }

        private void tredRange_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !UiUtils.SetProperty(this.Denotation, nameof(Denotation.Range), tredRange.Range, nameof(Denotation.Range), tredRange, m_lon, this.RaiseElementChanged);
            // Raised whether or not the range was accepted.
            this.RaiseTextRangeChanged(this.Denotation);
        }

        private void txContent_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Commits the range editor's range, the same value as the range handler, with
            // txContent as the control passed.
            e.Cancel = !UiUtils.SetProperty(this.Denotation, nameof(Denotation.Range), tredRange.Range, nameof(Denotation.Range), txContent, m_lon, this.RaiseElementChanged);
            this.RaiseTextRangeChanged(this.Denotation);
        }

        private void conpkTarget_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !UiUtils.SetProperty(this.Denotation, nameof(Denotation.Target), conpkTarget.SelectedConcept, nameof(Denotation.Target), conpkTarget, m_lon, this.RaiseElementChanged);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.conpkTarget = new Eldevia.LogosLink.Desktop.Controls.ConceptPicker();
            this.tredRange = new Eldevia.LogosLink.Desktop.Controls.TextRangeEditor();
            this.txContent = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // conpkTarget
            // 
            this.conpkTarget.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.conpkTarget.Location = new System.Drawing.Point(100, 125);
            this.conpkTarget.Name = "conpkTarget";
            this.conpkTarget.Size = new System.Drawing.Size(920, 23);
            this.conpkTarget.TabIndex = 9;
            this.conpkTarget.Validating += new System.ComponentModel.CancelEventHandler(this.conpkTarget_Validating);
            // 
            // tredRange
            // 
            this.tredRange.AllowTextEdit = false;
            this.tredRange.Location = new System.Drawing.Point(100, 57);
            this.tredRange.Name = "tredRange";
            this.tredRange.Size = new System.Drawing.Size(195, 23);
            this.tredRange.TabIndex = 5;
            this.tredRange.Validating += new System.ComponentModel.CancelEventHandler(this.tredRange_Validating);
            // 
            // txContent
            // 
            this.txContent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.txContent.Location = new System.Drawing.Point(100, 86);
            this.txContent.Name = "txContent";
            this.txContent.Size = new System.Drawing.Size(920, 23);
            this.txContent.TabIndex = 7;
            this.txContent.Text = "\r\n";
            this.txContent.Validating += new System.ComponentModel.CancelEventHandler(this.txContent_Validating);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 15);
            this.label3.TabIndex = 8;
            this.label3.Text = "&Target:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 15);
            this.label5.TabIndex = 6;
            this.label5.Text = "&Content:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 15);
            this.label6.TabIndex = 4;
            this.label6.Text = "&Range:";
            // 
            // PageDenotationProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.conpkTarget);
            this.Controls.Add(this.tredRange);
            this.Controls.Add(this.txContent);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Name = "PageDenotationProperties";
            this.Controls.SetChildIndex(this.txKey, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.txContent, 0);
            this.Controls.SetChildIndex(this.tredRange, 0);
            this.Controls.SetChildIndex(this.conpkTarget, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
