/*
 * Asks the user to pick one language from a supplied key-to-name dictionary and gives back the
 * chosen key. The caller runs SetUp, shows the dialog, and reads Data_Language once the result is
 * OK.
 */
using Eldevia.Basics.WinForms;

namespace Eldevia.LogosLink.Desktop.Dialogs.Ontology
{
    internal partial class DlgImportSelsariaModelOptions : Form
    {
        public DlgImportSelsariaModelOptions()
        {
            InitializeComponent();
        }

        internal void SetUp(Dictionary<string, string> dicLanguages)
        {
            // Each entry is shown by its value, while the whole key-value pair stays the selected
            // entity.
            ecbLanguage.SetUp(dicLanguages, kvp => kvp.Value);
        }

        internal string? Data_Language
        {
            get
            {
                var kvpLanguage = (KeyValuePair<string, string>?)ecbLanguage.SelectedEntity;

                if (!kvpLanguage.HasValue) return null;

                return kvpLanguage.Value.Key;
            }
        }

        private bool ValidateData()
        {
            if (!ecbLanguage.ValidateListControl("Language", true, true)) return false;

            return true;
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            if (!ValidateData()) return;

            DialogResult = DialogResult.OK;
        }
    }
}
