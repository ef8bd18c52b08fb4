/*
 * Gathers what is needed to create an instance model: the open type model it conforms to, a name,
 * a version, and either the default language or a named one. SetUp lists the open type models,
 * preselects one and sets the defaults. ShowData enables the language fields only when the default
 * language is turned off, and ValidateData relies on that enabled state. Data_Version is meant to
 * be read after OK, when the version text has passed validation.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Asks for the open type model that a new instance model conforms to, and for its name,
    /// version and default language. Callers read the Data_ properties after OK.
    /// </summary>
    internal class DlgNewInstanceModel : Form
    {
        private ComboBox cbConformsToTypeModel;
        private TextBox txName;
        private TextBox txVersion;
        private CheckBox chkUseDefaultLanguage;
        private TextBox txLanguageName;
        private TextBox txLanguageDescription;
        private Button buOk;
        private Button buCancel;

        public DlgNewInstanceModel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The type model list holds every open type model; the active one is selected if it is a
        /// type model.
        /// </summary>
        internal void SetUp()
        {
            // Clearing first lets SetUp be called again without duplicating entries.
            cbConformsToTypeModel.Items.Clear();
            foreach (var lmo in Facade.GetLoadedModels<TypeModel>())
            {
                int i = cbConformsToTypeModel.Items.Add(lmo);
                // Preselects the entry whose loaded model belongs to the active MDI child, when
                // that child is a model window; with no main window or child, nothing is matched
                // here.
                if ((UIHelpers.MainWindow?.ActiveMdiChild as WndModelBase)?.LoadedModel == lmo)
                    cbConformsToTypeModel.SelectedIndex = i;
            }
            // Falls back to the first open type model; with none open the list stays empty and
            // ValidateData asks the user to open one.
            if (cbConformsToTypeModel.SelectedIndex < 0 && cbConformsToTypeModel.Items.Count > 0)
                cbConformsToTypeModel.SelectedIndex = 0;
            // This default version text may be edited by the user.
            txVersion.Text = VersionInfo.OneZeroZeroZero.AsText;
            chkUseDefaultLanguage.Checked = true;
            ShowData();
        }

        #region data

        internal TypeModel Data_ConformsToTypeModel
        {
            get { return (cbConformsToTypeModel.SelectedItem as LoadedModel)?.Model as TypeModel; }
        }

        internal string Data_Name
        {
            get { return txName.Text; }
        }

        internal VersionInfo Data_Version
        {
            // Parsed anew from the text on every read, so the value reflects the box at the time
            // of the call.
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

        private void ShowData()
        {
            // Unchecking the default language enables both language boxes, and checking it
            // disables them again.
            txLanguageName.Enabled = !chkUseDefaultLanguage.Checked;
            txLanguageDescription.Enabled = txLanguageName.Enabled;
        }

        private bool ValidateData()
        {
            if (Data_ConformsToTypeModel == null)
            {
                UIHelpers.ShowDlgExclamation("Validation", "Please open the type model that the new instance model conforms to, and select it from the 'Conforms to' dropdown list.");
                cbConformsToTypeModel.Focus();
                return false;
            }
            if (!Validator.ValidateFieldText("Name", txName, 1, 256))
                return false;
            if (!Validator.ValidateFieldVersion("Version", txVersion))
                return false;
            // The language name is required, at 1 to 256 characters, only while it is enabled; the
            // description is never validated.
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
            cbConformsToTypeModel = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Name = "cbConformsToTypeModel" };
            txName = new TextBox() { Name = "txName" };
            txVersion = new TextBox() { Name = "txVersion" };
            chkUseDefaultLanguage = new CheckBox() { Text = "Use the default language", Name = "chkUseDefaultLanguage" };
            txLanguageName = new TextBox() { Name = "txLanguageName" };
            txLanguageDescription = new TextBox() { Name = "txLanguageDescription" };
            buOk = new Button() { Name = "buOk" };
            buCancel = new Button() { Name = "buCancel" };
            FormLayout.ShowLoadedModelsAsText(cbConformsToTypeModel);
            SuspendLayout();
            int y = 12;
            FormLayout.AddRow(this, "&Conforms to:", cbConformsToTypeModel, ref y);
            FormLayout.AddRow(this, "&Name:", txName, ref y);
            FormLayout.AddRow(this, "&Version:", txVersion, ref y);
            FormLayout.AddRow(this, null, chkUseDefaultLanguage, ref y);
            FormLayout.AddRow(this, "&Language name:", txLanguageName, ref y);
            FormLayout.AddRow(this, "Language &description:", txLanguageDescription, ref y);
            FormLayout.FinishDialog(this, "New Instance Model", buOk, buCancel, y, () => Facade.ShowContextHelpDialog("NewInstanceModel"));
            buOk.Click += buOk_Click;
            chkUseDefaultLanguage.CheckedChanged += (s, e) => ShowData();
            Name = "DlgNewInstanceModel";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
