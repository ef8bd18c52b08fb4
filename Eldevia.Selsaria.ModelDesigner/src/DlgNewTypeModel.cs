/*
 * Gathers the name, version, optional base model and language choice for a new type model. SetUp
 * puts a "(none)" entry ahead of every open type model and selects it, so a standalone model is
 * the default. ShowData then enables the language controls to fit the current base and checkbox
 * state, and it reruns whenever either changes. OK closes the dialog only when ValidateData
 * passes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Asks for the name, version and default language of a new type model, or for an open type
    /// model that the new one extends. Callers read the Data_ properties after OK.
    /// </summary>
    internal class DlgNewTypeModel : Form
    {
        private ComboBox cbBaseTypeModel;
        private TextBox txName;
        private TextBox txVersion;
        private CheckBox chkUseDefaultLanguage;
        private TextBox txLanguageName;
        private TextBox txLanguageDescription;
        private Button buOk;
        private Button buCancel;

        public DlgNewTypeModel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base list offers "(none)", for a standalone model, and every open type model.
        /// </summary>
        internal void SetUp()
        {
            cbBaseTypeModel.Items.Clear();
            // This string entry is not a LoadedModel, so Data_BaseTypeModel reads it as null.
            cbBaseTypeModel.Items.Add("(none)");
            foreach (var lmo in Facade.GetLoadedModels<TypeModel>())
                cbBaseTypeModel.Items.Add(lmo);
            // Index 0 is always the "(none)" entry here.
            cbBaseTypeModel.SelectedIndex = 0;
            txVersion.Text = VersionInfo.OneZeroZeroZero.AsText;
            chkUseDefaultLanguage.Checked = true;
            ShowData();
        }

        #region data

        internal TypeModel Data_BaseTypeModel
        {
            // Null for "(none)" or when nothing is selected.
            get { return (cbBaseTypeModel.SelectedItem as LoadedModel)?.Model as TypeModel; }
        }

        internal string Data_Name
        {
            get { return txName.Text; }
        }

        internal VersionInfo Data_Version
        {
            get { return new VersionInfo(txVersion.Text); }
        }

        internal bool Data_UseDefaultLanguage
        {
            get { return chkUseDefaultLanguage.Checked; }
        }

        internal string Data_LanguageName
        {
            get { return txLanguageName.Text; }
        }

        internal string Data_LanguageDescription
        {
            get { return txLanguageDescription.Text; }
        }

        #endregion

        #region support

        /// <summary>
        /// An extended model takes its languages from the base, so the language fields apply only
        /// to a standalone model.
        /// </summary>
        private void ShowData()
        {
            chkUseDefaultLanguage.Enabled = Data_BaseTypeModel == null;
            // With a base chosen, both language boxes are disabled whatever the checkbox says; for
            // a standalone model with the checkbox cleared, they are enabled.
            txLanguageName.Enabled = Data_BaseTypeModel == null && !chkUseDefaultLanguage.Checked;
            txLanguageDescription.Enabled = txLanguageName.Enabled;
        }

        private bool ValidateData()
        {
            // No base selection is required, since "(none)" is an allowed choice.
            if (!Validator.ValidateFieldText("Name", txName, 1, 256))
                return false;
            if (!Validator.ValidateFieldVersion("Version", txVersion))
                return false;
            // Tied to the Enabled state set by ShowData, so the language name is checked only for
            // a standalone model without the default language.
            if (txLanguageName.Enabled && !Validator.ValidateFieldText("Language Name", txLanguageName, 1, 256))
                return false;
            return true;
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
                return;
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region designer

        private void InitializeComponent()
        {
            cbBaseTypeModel = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Name = "cbBaseTypeModel" };
            txName = new TextBox() { Name = "txName" };
            txVersion = new TextBox() { Name = "txVersion" };
            chkUseDefaultLanguage = new CheckBox() { Text = "Use the default language", Name = "chkUseDefaultLanguage" };
            txLanguageName = new TextBox() { Name = "txLanguageName" };
            txLanguageDescription = new TextBox() { Name = "txLanguageDescription" };
            buOk = new Button() { Name = "buOk" };
            buCancel = new Button() { Name = "buCancel" };
            FormLayout.ShowLoadedModelsAsText(cbBaseTypeModel);
            SuspendLayout();
            int y = 12;
            FormLayout.AddRow(this, "&Name:", txName, ref y);
            FormLayout.AddRow(this, "&Version:", txVersion, ref y);
            FormLayout.AddRow(this, "&Extends:", cbBaseTypeModel, ref y);
            FormLayout.AddRow(this, null, chkUseDefaultLanguage, ref y);
            FormLayout.AddRow(this, "&Language name:", txLanguageName, ref y);
            FormLayout.AddRow(this, "Language &description:", txLanguageDescription, ref y);
            FormLayout.FinishDialog(this, "New Type Model", buOk, buCancel, y, () => Facade.ShowContextHelpDialog("NewTypeModel"));
            buOk.Click += buOk_Click;
            cbBaseTypeModel.SelectedIndexChanged += (s, e) => ShowData();
            chkUseDefaultLanguage.CheckedChanged += (s, e) => ShowData();
            Name = "DlgNewTypeModel";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
