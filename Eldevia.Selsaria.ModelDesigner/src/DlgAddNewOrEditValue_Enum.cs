/*
 * Lets the user pick an Enumerated value from a drop-down list of the type's items. SetUp fills
 * mecbContent with every item of the value set's EnumeratedType before its own ShowData call. The
 * items are sorted and labelled by their absolute names. ShowData then selects the edited value's
 * item, or else the template's, and clears the selection when the unknown box is ticked.
 * Data_Content returns the selected element itself, and the combo check in ValidateData runs only
 * when the base check returns false.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Eldevia.SelsariaDoc.DocHelpers;
using Eldevia.Selsaria.ModellingEngine;
using Object = System.Object;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Dialog UI component to create or modify Value model parts of Enumerated type.
    /// </summary>
    internal class DlgAddNewOrEditValue_Enum : DlgAddNewOrEditValue
    {
        #region Public

        #region Construction

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DlgAddNewOrEditValue_Enum()
        {
            InitializeComponent();
        }

        #endregion

        #region Overrides

        public override void SetUp(ValueSet vaset, Value va)
        {
            base.SetUp(vaset, va);

            // set up content combobox
            var vaType = (EnumeratedType)vaset.Type.Type;

            // The earlier cast assumes vaset.Type.Type is an EnumeratedType and throws
            // InvalidCastException otherwise. The same name function both sorts and labels the
            // items, so the list is in ascending order of the text the user sees. For example,
            // items shown as B.Y and A.X appear as A.X, then B.Y.
            mecbContent.SetUp(vaType.AllItems.OrderBy(eit => UIHelpers.GetEnumeratedItemAsAbsoluteName(eit)),
                              me  => UIHelpers.GetEnumeratedItemAsAbsoluteName((EnumeratedItem)me) );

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
                // Hands back the model element object, not its displayed name.
                return mecbContent.SelectedModelElement;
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
                Facade.ShowContextHelpDialog("AddNewEnumValue");
            else
                Facade.ShowContextHelpDialog("EditEnumValue");
        }

        protected override Control GetContentControl()
        {
            return mecbContent;
        }

        protected override bool ValidateData()
        {
            // A true result from the base check skips the combo box check. Only a false result
            // leads to ValidateFieldComboBox.
            if (base.ValidateData())
                return true;

            if (!(Validator.ValidateFieldComboBox("Content", mecbContent, false)))
                return false;

            return true;
        }

        protected override void ShowData()
        {
            if (chkSetToUnknown.Checked)
            {
                mecbContent.Enabled = false;
                // A null selection in a disabled list keeps an unknown value from showing a stale
                // item.
                mecbContent.SelectedModelElement = null;
            }
            else
            {
                mecbContent.Enabled = true;

                // Content is cast to EnumeratedItem, so Content of any other non-null type throws
                // InvalidCastException. With neither a value nor a template, the selection stays
                // as it was.
                if (m_va != null)
                    mecbContent.SelectedModelElement = (EnumeratedItem)m_va.Content;

                else if (m_vaTemplate != null)
                    mecbContent.SelectedModelElement = (EnumeratedItem)m_vaTemplate.Content;
            }
        }

        private void DlgAddNewOrEditValue_Enum_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            ShowDialogHelp();
        }

        private void DlgAddNewOrEditValue_Enum_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowDialogHelp();
        }

        #endregion

        #region Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Controls.ModelElementComboBox mecbContent;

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
            // Disposing the base Form also disposes mecbContent with the other child controls.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mecbContent = new Eldevia.Selsaria.ModelDesigner.Controls.ModelElementComboBox();
            this.SuspendLayout();
            // 
            // mecbContent
            // 
            this.mecbContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mecbContent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mecbContent.FormattingEnabled = true;
            this.mecbContent.Location = new System.Drawing.Point(124, 64);
            this.mecbContent.Name = "mecbContent";
            this.mecbContent.SelectedModelElement = null;
            this.mecbContent.Size = new System.Drawing.Size(288, 21);
            this.mecbContent.TabIndex = 5;
            // 
            // DlgAddNewOrEditValue_Enum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(424, 190);
            this.Controls.Add(this.mecbContent);
            this.HelpButton = true;
            this.MinimumSize = new System.Drawing.Size(440, 229);
            this.Name = "DlgAddNewOrEditValue_Enum";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.DlgAddNewOrEditValue_Enum_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DlgAddNewOrEditValue_Enum_HelpRequested);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.cbCertainty, 0);
            this.Controls.SetChildIndex(this.buOk, 0);
            this.Controls.SetChildIndex(this.buCancel, 0);
            this.Controls.SetChildIndex(this.chkSetToUnknown, 0);
            this.Controls.SetChildIndex(this.mecbContent, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        #endregion
    }
}
