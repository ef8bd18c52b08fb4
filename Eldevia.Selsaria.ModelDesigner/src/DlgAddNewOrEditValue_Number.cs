/*
 * Lets the user enter a Number value as text in a plain TextBox. SetUp and SetTemplate store their
 * input and call ShowData, which writes editable text made by UIHelpers from the edited value, or
 * from the template when no value is being edited. The box is emptied while the unknown box is
 * ticked. Data_Content turns the text back into a Decimal, and the number check in ValidateData
 * runs only when the base check returns false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Eldevia.SelsariaDoc.DocHelpers;
using Eldevia.Selsaria.ModellingEngine;
using Object = System.Object;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Dialog UI component to create or modify Value model parts of Number type.
    /// </summary>
    internal class DlgAddNewOrEditValue_Number : DlgAddNewOrEditValue
    {
        #region Public

        #region Construction

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DlgAddNewOrEditValue_Number()
        {
            InitializeComponent();
        }

        #endregion

        #region Overrides

        public override void SetUp(ValueSet vaset, Value va)
        {
            base.SetUp(vaset, va);

            ShowData();
        }

        public override void SetTemplate(Value vaTemplate)
        {
            m_vaTemplate = vaTemplate;

            ShowData();
        }

        public override Object Data_Content
        {
            get
            {
                // Decimal.Parse reads the text with the current culture's number format. For
                // example, "1.5" under an en-US culture gives 1.5m. Text that is not a number
                // throws FormatException.
                return Decimal.Parse(txContent.Text);
            }
        }

        #endregion

        #endregion

        #region Private

        #region Data members

        #endregion

        #region Event handling

        private void ShowDialogHelp()
        {
            // A null m_va selects the add-new help topic, and any other value selects the edit
            // topic.
            if (m_va == null)
                Facade.ShowContextHelpDialog("AddNewNumberValue");
            else
                Facade.ShowContextHelpDialog("EditNumberValue");
        }

        protected override Control GetContentControl()
        {
            return txContent;
        }

        protected override bool ValidateData()
        {
            // A true result from the base check skips the number check. Only a false result leads
            // to ValidateFieldNumber.
            if (base.ValidateData())
                return true;

            if (!(Validator.ValidateFieldNumber("Content", txContent, false)))
                return false;

            return true;
        }

        protected override void ShowData()
        {
            if (chkSetToUnknown.Checked)
            {
                txContent.Enabled = false;
                // The box is emptied and disabled, so no stale number shows while the value is
                // unknown.
                txContent.Text    = string.Empty;
            }
            else
            {
                txContent.Enabled = true;

                // The text is written on every ShowData call. Anything typed is replaced whenever
                // ShowData runs, including when the unknown box is unticked again.
                if (m_va != null)
                    txContent.Text = UIHelpers.GetValueContentAsEditable(m_va);

                else if (m_vaTemplate != null)
                    txContent.Text = UIHelpers.GetValueContentAsEditable(m_vaTemplate);
            }
        }

        private void DlgAddNewOrEditValue_Number_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            ShowDialogHelp();
        }

        private void DlgAddNewOrEditValue_Number_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowDialogHelp();
        }

        #endregion

        #region Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txContent;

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
            // Disposing the base Form also disposes txContent with the other child controls.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txContent = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txContent
            // 
            this.txContent.Location = new System.Drawing.Point(124, 64);
            this.txContent.Name = "txContent";
            this.txContent.Size = new System.Drawing.Size(150, 20);
            this.txContent.TabIndex = 5;
            // 
            // DlgAddNewOrEditValue_Number
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(424, 190);
            this.Controls.Add(this.txContent);
            this.HelpButton = true;
            this.MinimumSize = new System.Drawing.Size(440, 229);
            this.Name = "DlgAddNewOrEditValue_Number";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.DlgAddNewOrEditValue_Number_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DlgAddNewOrEditValue_Number_HelpRequested);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.cbCertainty, 0);
            this.Controls.SetChildIndex(this.buOk, 0);
            this.Controls.SetChildIndex(this.buCancel, 0);
            this.Controls.SetChildIndex(this.chkSetToUnknown, 0);
            this.Controls.SetChildIndex(this.txContent, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        #endregion
    }
}
