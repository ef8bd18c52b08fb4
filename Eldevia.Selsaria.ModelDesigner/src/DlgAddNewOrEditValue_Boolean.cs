/*
 * Lets the user enter a Boolean value with a single check box. It reuses the inherited controls
 * chkSetToUnknown, cbCertainty, buOk and buCancel. SetUp and SetTemplate store their input and
 * then call ShowData, which draws the box from the edited value, or from the template when no
 * value is being edited. Data_Content reads the tick back as a bool.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Eldevia.SelsariaDoc.DocHelpers;
using Eldevia.Selsaria.DataTypes;
using Eldevia.Selsaria.ModellingEngine;
using Object = System.Object;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Dialog UI component to create or modify Value model parts of Boolean type.
    /// </summary>
    internal class DlgAddNewOrEditValue_Boolean : DlgAddNewOrEditValue
    {
        #region Public

        #region Construction

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DlgAddNewOrEditValue_Boolean()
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
                // When chkSetToUnknown is ticked, the box is Indeterminate. A WinForms CheckBox
                // reports Checked as true for that state, so this returns true then.
                return chkContent.Checked;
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
            // A null m_va selects the add-new help topic. Any other value selects the edit topic.
            if (m_va == null)
                Facade.ShowContextHelpDialog("AddNewBooleanValue");
            else
                Facade.ShowContextHelpDialog("EditBooleanValue");
        }

        protected override Control GetContentControl()
        {
            return chkContent;
        }

        protected override bool ValidateData()
        {
            // The base result is ignored and every input is accepted, since a check box can only
            // hold a Boolean.
            base.ValidateData();

            return true;
        }

        protected override void ShowData()
        {
            if (chkSetToUnknown.Checked)
            {
                chkContent.Enabled = false;
                // Indeterminate shows the unknown state, and the disabled box keeps the user from
                // changing it.
                chkContent.CheckState = CheckState.Indeterminate;
            }
            else
            {
                chkContent.Enabled   = true;
                // Setting Checked first clears any Indeterminate state left from an earlier
                // unknown pass. It is also what remains when there is neither a value nor a
                // template.
                chkContent.CheckState = CheckState.Checked;

                // An unknown stored value shows as unticked. Otherwise Content is unboxed as
                // Boolean, which throws InvalidCastException for any other type. For example,
                // IsUnknown false with Content true gives a ticked box.
                if (m_va != null)
                    chkContent.Checked = !m_va.IsUnknown && (Boolean)m_va.Content;

                else if (m_vaTemplate != null)
                    chkContent.Checked = !m_vaTemplate.IsUnknown && (Boolean)m_vaTemplate.Content;
            }
        }

        private void DlgAddNewOrEditValue_Boolean_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            ShowDialogHelp();
        }

        private void DlgAddNewOrEditValue_Boolean_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowDialogHelp();
        }

        #endregion

        #region Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CheckBox chkContent;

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
            // Disposing the base Form also disposes the child controls in Controls, chkContent
            // among them.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkContent = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chkContent
            // 
            this.chkContent.AutoSize = true;
            this.chkContent.Location = new System.Drawing.Point(124, 67);
            this.chkContent.Name = "chkContent";
            this.chkContent.Size = new System.Drawing.Size(15, 14);
            this.chkContent.TabIndex = 5;
            this.chkContent.UseVisualStyleBackColor = true;
            // 
            // DlgAddNewOrEditValue_Boolean
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(424, 190);
            this.Controls.Add(this.chkContent);
            this.HelpButton = true;
            this.MinimumSize = new System.Drawing.Size(440, 229);
            this.Name = "DlgAddNewOrEditValue_Boolean";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.DlgAddNewOrEditValue_Boolean_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DlgAddNewOrEditValue_Boolean_HelpRequested);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.cbCertainty, 0);
            this.Controls.SetChildIndex(this.buOk, 0);
            this.Controls.SetChildIndex(this.buCancel, 0);
            this.Controls.SetChildIndex(this.chkSetToUnknown, 0);
            this.Controls.SetChildIndex(this.chkContent, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        #endregion
    }
}
