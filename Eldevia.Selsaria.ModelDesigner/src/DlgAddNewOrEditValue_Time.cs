/*
 * Specializes the value dialog for time values by adding one text box whose text is parsed as a
 * fuzzy date and time. SetUp and SetTemplate both refresh the box through ShowData. ShowData
 * blanks and disables the box when the value is marked unknown. Otherwise it fills the box from
 * the edited value or, failing that, the template. Data_Content parses the current text on every
 * read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Eldevia.Selsaria.DataTypes;
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Dialog UI component to create or modify Value model parts of Time type. The content is
    /// typed as a fuzzy date and time in its displayable form.
    /// </summary>
    internal class DlgAddNewOrEditValue_Time : DlgAddNewOrEditValue
    {
        private TextBox txContent;

        public DlgAddNewOrEditValue_Time()
        {
            InitializeComponent();
        }

        public override void SetUp(ValueSet vaset, Value va)
        {
            // The base SetUp runs first, then ShowData fills the box from the resulting state.
            base.SetUp(vaset, va);
            ShowData();
        }

        public override void SetTemplate(Value vaTemplate)
        {
            m_vaTemplate = vaTemplate;
            ShowData();
        }

        public override object Data_Content
        {
            get { return FuzzyDateTime.FromDisplayable(txContent.Text); }
        }

        protected override Control GetContentControl()
        {
            return txContent;
        }

        protected override bool ValidateData()
        {
            if (base.ValidateData())
                return true;
            return Validator.ValidateFieldTime("Content", txContent, false);
        }

        protected override void ShowData()
        {
            // An unknown value has no content, so the box is emptied and locked.
            if (chkSetToUnknown.Checked)
            {
                txContent.Enabled = false;
                txContent.Text = string.Empty;
            }
            else
            {
                txContent.Enabled = true;
                // The edited value takes precedence over the template. If neither has known
                // content, the current text is left as it is.
                if (m_va != null && !m_va.IsUnknown)
                    txContent.Text = UIHelpers.GetValueContentAsEditable(m_va);
                else if (m_vaTemplate != null && !m_vaTemplate.IsUnknown)
                    txContent.Text = UIHelpers.GetValueContentAsEditable(m_vaTemplate);
            }
        }

        private void ShowDialogHelp()
        {
            Facade.ShowContextHelpDialog(m_va == null ? "AddNewTimeValue" : "EditTimeValue");
        }

        /// <summary>
        /// The box sits at a fixed position and widens with the form through its left and right
        /// anchors. F1 and the title-bar help button open the same topic.
        /// </summary>
        private void InitializeComponent()
        {
            txContent = new TextBox() { Name = "txContent", Location = new Point(124, 64), Size = new Size(288, 20) };
            SuspendLayout();
            txContent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(txContent);
            HelpButton = true;
            MinimumSize = new Size(440, 229);
            Name = "DlgAddNewOrEditValue_Time";
            HelpButtonClicked += (s, e) => ShowDialogHelp();
            HelpRequested += (s, e) => ShowDialogHelp();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
