/*
 * Lets the user enter a Data value as Base64 text in a Base64TextBox, together with the inherited
 * unknown, certainty and OK/Cancel controls. The constructor makes the dialog taller than the
 * designer minimum so the 60-pixel content box fits. SetUp and SetTemplate store their input and
 * call ShowData. ShowData fills the box with bytes from the edited value, or from the template
 * when no value is being edited. Data_Content hands the box's bytes back. ValidateData checks the
 * Base64 text only when the base check returns false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Eldevia.Selsaria.ModellingEngine;
using Object = System.Object;

using Eldevia.Selsaria.ModelDesigner.Controls;
using Eldevia.Selsaria.DataTypes;
using Eldevia.SelsariaDoc.DocHelpers;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Dialog UI component to create or modify Value model parts of Data type.
    /// </summary>
    internal class DlgAddNewOrEditValue_Data : DlgAddNewOrEditValue
    {
        #region Public

        #region Construction

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DlgAddNewOrEditValue_Data()
        {
            InitializeComponent();

            // Adds 40 pixels to the designer's MinimumSize, then sets Size to match. For example,
            // 440×269 becomes 440×309, so the dialog opens at its new minimum.
            MinimumSize = MinimumSize + new Size(0, 40);
            Size = MinimumSize;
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
                // Returns the box's Bytes, the same property ShowData fills with a ByteList.
                return btxContent.Bytes;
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
            if (m_va == null)
                Facade.ShowContextHelpDialog("AddNewDataValue");
            else
                Facade.ShowContextHelpDialog("EditDataValue");
        }

        protected override Control GetContentControl()
        {
            return btxContent;
        }

        protected override bool ValidateData()
        {
            // A true result from the base check ends validation at once. The Base64 field is
            // checked only when the base returns false.
            if (base.ValidateData())
                return true;

            // The bounds 0 and Int32.MaxValue give the validator the widest range. "Content" is
            // the field name it reports.
            if (!(Validator.ValidateFieldBase64Text("Content", btxContent, 0, Int32.MaxValue)))
                return false;

            return true;
        }

        protected override void ShowData()
        {
            if (chkSetToUnknown.Checked)
            {
                btxContent.Enabled = false;
                // Clearing the box keeps stale bytes from showing while the value is unknown.
                btxContent.Clear();
            }
            else
            {
                btxContent.Enabled   = true;

                // An unknown stored value shows as an empty ByteList. Otherwise Content must be a
                // ByteList, or the cast throws InvalidCastException. With neither a value nor a
                // template, the box keeps what it held.
                if (m_va != null)
                    btxContent.Bytes = m_va.IsUnknown? ByteList.Empty() : (ByteList)m_va.Content;

                else if (m_vaTemplate != null)
                    btxContent.Bytes = m_vaTemplate.IsUnknown? ByteList.Empty() : (ByteList)m_vaTemplate.Content;
            }
        }

        private void DlgAddNewOrEditValue_Data_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            ShowDialogHelp();
        }

        private void DlgAddNewOrEditValue_Data_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowDialogHelp();
        }

        #endregion

        #region Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Eldevia.Selsaria.ModelDesigner.Controls.Base64TextBox btxContent;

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
            // Disposing the base Form also disposes btxContent and the other child controls.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btxContent = new Eldevia.Selsaria.ModelDesigner.Controls.Base64TextBox();
            this.SuspendLayout();
            // 
            // chkSetToUnknown
            // 
            this.chkSetToUnknown.Location = new System.Drawing.Point(124, 130);
            // 
            // buCancel
            // 
            this.buCancel.Location = new System.Drawing.Point(338, 196);
            // 
            // buOk
            // 
            this.buOk.Location = new System.Drawing.Point(259, 196);
            // 
            // cbCertainty
            // 
            this.cbCertainty.Location = new System.Drawing.Point(124, 153);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 156);
            // 
            // btxContent
            // 
            this.btxContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btxContent.Location = new System.Drawing.Point(124, 64);
            this.btxContent.Name = "btxContent";
            this.btxContent.Size = new System.Drawing.Size(288, 60);
            this.btxContent.TabIndex = 1009;
            // 
            // DlgAddNewOrEditValue_Data
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(424, 230);
            this.Controls.Add(this.btxContent);
            this.HelpButton = true;
            this.MinimumSize = new System.Drawing.Size(440, 269);
            this.Name = "DlgAddNewOrEditValue_Data";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.DlgAddNewOrEditValue_Data_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DlgAddNewOrEditValue_Data_HelpRequested);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.cbCertainty, 0);
            this.Controls.SetChildIndex(this.buOk, 0);
            this.Controls.SetChildIndex(this.buCancel, 0);
            this.Controls.SetChildIndex(this.chkSetToUnknown, 0);
            this.Controls.SetChildIndex(this.btxContent, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        #endregion
    }
}
