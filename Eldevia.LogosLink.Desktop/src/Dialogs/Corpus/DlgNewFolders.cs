/*
 * Collects a parent folder, a set of new folder names typed one per line, and whether directories
 * should be created as well. SetUp must run before the dialog is shown: it fills the parent picker
 * with all corpus folders, defaulting to the root, and ties the directory option to whether the
 * corpus can be written. The Data properties read the controls directly.
 */
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.CorpusEngine;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
    internal partial class DlgNewFolders : DlgNewCorpusElement
    {
        #region Initialization & Termination

        public DlgNewFolders()
        {
            InitializeComponent();
        }

        internal void SetUp(LoadedCorpus lcor, Folder? foParent)
        {
            SetUp(lcor);

            // A null parent falls back to the corpus root folder.
            itpkParent.SetUp(lcor, false, lcor.Corpus.AllFolders, foParent ?? lcor.Corpus.RootFolder);

            // On a corpus that can't be written the checkbox is both disabled and unchecked, so
            // Data_CreateDirectories is false.
            chkCreateDirectories.Enabled = lcor.CanWrite;
            chkCreateDirectories.Checked = lcor.CanWrite;
        }

        #endregion

        #region Data

        internal Folder? Data_ParentFolder => (Folder?)itpkParent.SelectedItem;

        /// <summary>
        /// Lines are split on Environment.NewLine, trimmed, emptied ones dropped and duplicates
        /// removed case-sensitively, e.g. "A", " B ", "", "A" gives "A" and "B".
        /// </summary>
        internal IEnumerable<String> Data_Names => txNames.Text.Trim().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries).Select(str => str.Trim()).Where(str => str.Length > 0).Distinct();

        internal Boolean Data_CreateDirectories => chkCreateDirectories.Checked;

        #endregion

        #region ValidateData

        protected override Boolean ValidateData()
        {
            if (!base.ValidateData())
                return false;

            if (!itpkParent.ValidatePicker("Parent Folder", false))
                return false;

            if (!txNames.ValidateTextBoxLines("Names", false, 1, 128, 1, Int32.MaxValue))
                return false;

            return true;
        }

        #endregion

        #region Event Handlers

        private void DlgNewFolders_Shown(Object? sender, EventArgs e)
        {
            // Setting the focus here instead of inside SetUp avoids the mouse cursor autochange behavior that happens due to that.
            //
            txNames.Focus();
        }

        #endregion
    }
}
