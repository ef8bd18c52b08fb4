/*
 * Collects a language's name, multilingual description and default flag, for a new language or for
 * an existing one passed to SetUp. In edit mode the name is read-only and not validated. The
 * default box is disabled for the language that is already the default. The help topic is picked
 * when help is requested, based on whether SetUp received a language.
 */
using System;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.ModelDesigner.Controls;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Asks for the name, description and default flag of a new language, or for the description
    /// and default flag of an existing one (whose name cannot change).
    /// </summary>
    internal class DlgAddNewOrEditLanguage : Form
    {
        private Language m_lang;

        private TextBox txName;
        private MultilingualTextBox mltxDescription;
        private CheckBox chkIsDefault;
        private Button buOk;
        private Button buCancel;

        public DlgAddNewOrEditLanguage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null lang asks for a new language.
        /// </summary>
        internal void SetUp(Model mo, Language lang)
        {
            m_lang = lang;
            // With a null lang the description starts empty; otherwise it starts from the
            // language's own description.
            mltxDescription.SetUp(mo, lang?.DescriptionML);
            if (lang != null)
            {
                Text = "Edit Language";
                txName.Text = lang.Name;
                txName.ReadOnly = true;
                chkIsDefault.Checked = lang.IsDefault;
                // The default language is changed by making another language default.
                chkIsDefault.Enabled = !lang.IsDefault;
            }
        }

        #region data

        internal string Data_Name
        {
            get { return txName.Text; }
        }

        internal MultilingualString Data_DescriptionML
        {
            get { return mltxDescription.TextML; }
        }

        internal bool Data_IsDefault
        {
            // Requiring Enabled makes this false when editing the current default language, whose
            // box is shown checked but disabled.
            get { return chkIsDefault.Checked && chkIsDefault.Enabled; }
        }

        #endregion

        private bool ValidateData()
        {
            // Only a new language's name is checked, because an existing name is read-only.
            if (m_lang == null && !Validator.ValidateFieldText("Name", txName, 1, 256))
                return false;
            return true;
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
                return;
            DialogResult = DialogResult.OK;
        }

        #region designer

        /// <summary>
        /// The help lambda reads m_lang at the moment help is shown, so it reflects the language
        /// given to SetUp after construction.
        /// </summary>
        private void InitializeComponent()
        {
            txName = new TextBox() { Name = "txName" };
            mltxDescription = new MultilingualTextBox() { Name = "mltxDescription", Title = "Description" };
            chkIsDefault = new CheckBox() { Name = "chkIsDefault", Text = "Default &language" };
            buOk = new Button() { Name = "buOk" };
            buCancel = new Button() { Name = "buCancel" };
            SuspendLayout();
            int y = 12;
            FormLayout.AddRow(this, "&Name:", txName, ref y);
            FormLayout.AddRow(this, "&Description:", mltxDescription, ref y);
            FormLayout.AddRow(this, null, chkIsDefault, ref y);
            FormLayout.FinishDialog(this, "Add New Language", buOk, buCancel, y, () => Facade.ShowContextHelpDialog(m_lang == null ? "AddNewLanguage" : "EditLanguage"));
            buOk.Click += buOk_Click;
            Name = "DlgAddNewOrEditLanguage";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
