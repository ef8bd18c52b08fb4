/*
 * Lets the user edit which stretch of its owner locution a denotation covers and which concept it
 * points to. SetUp stores the denotation, prepares the range editor and the concept picker, and
 * then runs the base set-up. ShowData copies the owner locution's display text, the range and the
 * target into the controls. Edits are written back only when a control validates, through
 * UiUtils.SetProperty. A rejected value cancels validation, so focus stays in that control.
 */
using System;
using System.Windows.Forms;

using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.ArgumentationEngine;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel
{
    /// <summary>
    /// Edits a denotation's text range within its owner locution and its target concept. The content
    /// box shows the text under the range.
    /// </summary>
    internal class PageDenotationProperties : PageArgumentationModelElementProperties
    {
        private System.ComponentModel.IContainer components = null;

        private DisplayNav dnOwnerLocution;
        private Controls.ConceptPicker conpkTarget;
        private Controls.TextRangeEditor tredRange;
        private TextBox txContent;
        private Label label2;
        private Label label3;
        private Label label5;
        private Label label6;

        public PageDenotationProperties()
        {
            this.InitializeComponent();

            // The content box takes focus when the page is shown. It uses the principal text
            // colour, which RefreshSettings reapplies.
            this.FocusOnShown = txContent;
            UiUtils.SetPrincipalTextColour(txContent);
        }

        internal void SetUp(LoadedArgumentationModel larm, Denotation den)
        {
            // Denotation is set first so that ArgumentationModelElement returns it during the base
            // set-up. The text getter reads the denotation on each call, so it follows later range
            // changes.
            this.Denotation = den;
            // The range editor gets the locution's full text, the current range, the content box
            // it works with and a getter for the covered text.
            tredRange.SetUp(den.OwnerLocution.Content, den.RangeInLocution, txContent, () => this.Denotation.Content);
            conpkTarget.SetUp(larm, larm.ArgumentationModelWindow.ConceptFilter, false, den.Target);
            base.SetUp(larm, den);
        }

        internal Denotation Denotation { get; private set; }

        protected internal override ArgumentationModelElement ArgumentationModelElement => this.Denotation;

        /// <summary>
        /// The principal text colour is applied again after the base refresh, the same colour the
        /// constructor set.
        /// </summary>
        protected internal override void RefreshSettings()
        {
            base.RefreshSettings();
            UiUtils.SetPrincipalTextColour(txContent);
        }

        protected internal override void ShowData()
        {
            dnOwnerLocution.Text = m_larm.ArgumentationModelElementToDisplay(this.Denotation.OwnerLocution);
            // Reassigning the range on every showing keeps the editor in step with the
            // denotation's stored range.
            tredRange.Range = this.Denotation.RangeInLocution;
            conpkTarget.SelectedConcept = this.Denotation.Target;
            base.ShowData();
        }

        private void dnOwnerLocution_NavRequested(object sender, EventArgs e)
            => RaiseNavRequested(this.Denotation.OwnerLocution, Panel);

        private void tredRange_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Both range handlers store tredRange.Range and then raise the text range change,
            // whether or not SetProperty accepted the value.
            e.Cancel = !UiUtils.SetProperty(this.Denotation, nameof(Denotation.RangeInLocution), tredRange.Range, "Range", tredRange, m_larm, this.RaiseElementChanged);
            this.RaiseTextRangeChanged(this.Denotation);
        }

        private void txContent_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Leaving the content box stores the range held by tredRange, not the box's text.
            e.Cancel = !UiUtils.SetProperty(this.Denotation, nameof(Denotation.RangeInLocution), tredRange.Range, "Range", txContent, m_larm, this.RaiseElementChanged);
            this.RaiseTextRangeChanged(this.Denotation);
        }

        private void conpkTarget_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The target is saved from the picker's current selection, and its property name also
            // serves as the label passed to SetProperty.
            e.Cancel = !UiUtils.SetProperty(this.Denotation, nameof(Denotation.Target), conpkTarget.SelectedConcept, nameof(Denotation.Target), conpkTarget, m_larm, this.RaiseElementChanged);
        }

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
        /// Text editing in the range editor is turned off. Tab indices pair each label with the
        /// control after it (Locution, Range, Content, Target). Each SetChildIndex call moves a
        /// control to the front, so dnOwnerLocution ends on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.dnOwnerLocution = new DisplayNav();
            this.conpkTarget = new Eldevia.LogosLink.Desktop.Controls.ConceptPicker();
            this.tredRange = new Eldevia.LogosLink.Desktop.Controls.TextRangeEditor();
            this.txContent = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // dnOwnerLocution
            // 
            this.dnOwnerLocution.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dnOwnerLocution.Location = new System.Drawing.Point(100, 57);
            this.dnOwnerLocution.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dnOwnerLocution.Name = "dnOwnerLocution";
            this.dnOwnerLocution.Size = new System.Drawing.Size(920, 23);
            this.dnOwnerLocution.TabIndex = 3;
            this.dnOwnerLocution.NavRequested += this.dnOwnerLocution_NavRequested;
            // 
            // conpkTarget
            // 
            this.conpkTarget.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.conpkTarget.Location = new System.Drawing.Point(100, 144);
            this.conpkTarget.Name = "conpkTarget";
            this.conpkTarget.Size = new System.Drawing.Size(920, 23);
            this.conpkTarget.TabIndex = 9;
            this.conpkTarget.Validating += new System.ComponentModel.CancelEventHandler(this.conpkTarget_Validating);
            // 
            // tredRange
            // 
            this.tredRange.AllowTextEdit = false;
            this.tredRange.Location = new System.Drawing.Point(100, 86);
            this.tredRange.Name = "tredRange";
            this.tredRange.Size = new System.Drawing.Size(195, 23);
            this.tredRange.TabIndex = 5;
            this.tredRange.Validating += new System.ComponentModel.CancelEventHandler(this.tredRange_Validating);
            // 
            // txContent
            // 
            this.txContent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txContent.Location = new System.Drawing.Point(100, 115);
            this.txContent.Name = "txContent";
            this.txContent.Size = new System.Drawing.Size(920, 23);
            this.txContent.TabIndex = 7;
            this.txContent.Validating += new System.ComponentModel.CancelEventHandler(this.txContent_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "&Locution:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 147);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 15);
            this.label3.TabIndex = 8;
            this.label3.Text = "&Target:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 15);
            this.label5.TabIndex = 6;
            this.label5.Text = "&Content:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 89);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 15);
            this.label6.TabIndex = 4;
            this.label6.Text = "&Range:";
            // 
            // PageDenotationProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dnOwnerLocution);
            this.Controls.Add(this.conpkTarget);
            this.Controls.Add(this.tredRange);
            this.Controls.Add(this.txContent);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Name = "PageDenotationProperties";
            this.Controls.SetChildIndex(this.txKey, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txContent, 0);
            this.Controls.SetChildIndex(this.tredRange, 0);
            this.Controls.SetChildIndex(this.conpkTarget, 0);
            this.Controls.SetChildIndex(this.dnOwnerLocution, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
