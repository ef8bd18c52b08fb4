/*
 * Lists a loaded dataset's option lists and lets the user add, rename and delete them. Adding and
 * deleting go through delegates passed to SetUp, while renaming sets the name on the option list
 * itself. SetUp must run before the dialog is shown, because it stores the dataset and delegates,
 * sets up the columns and fills the list. After each change the dataset is marked dirty and
 * ShowData rebuilds the rows from the dataset, keeping the selection. RefreshUI then enables Edit
 * for exactly one selected list and Delete for one or more.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Dialogs.Common
{
    public partial class DlgManageOptionLists : Form
    {
        // Private fields

        private LoadedDataset m_lds;
        /// <summary>
        /// Receives the name entered in the option list dialog and returns the created option list,
        /// which is then selected and opened for editing.
        /// </summary>
        private Func<string, OptionList> m_funcAddNewOptionList;
        /// <summary>
        /// Receives the Id of each option list to delete, one call per list.
        /// </summary>
        private Action<int> m_acDeleteOptionList;

        // Constructors

        public DlgManageOptionLists()
        {
            InitializeComponent();
        }

        // Internal methods

        internal void SetUp(LoadedDataset lds, Func<string, OptionList> funcAddNewOptionList, Action<int> acDeleteOptionList)
        {
            this.m_lds = lds;
            this.m_funcAddNewOptionList = funcAddNewOptionList;
            this.m_acDeleteOptionList = acDeleteOptionList;
            // Rows are keyed by the option list's Id as text.
            this.lvItems.PrepareForEntities<OptionList>(opl => opl.Id.ToString());
            this.lvItems.SetColumnDetails<OptionList>(this.chName, opl => opl.Name);
            // The count column takes a display text and, as a second selector, the raw item count.
            this.lvItems.SetColumnDetails<OptionList>(this.chItemCount, opl => DataConversion.Int32ToTextCount(opl.Items.Count), opl => opl.Items.Count);
            this.ShowData();
        }

        // Private methods

        private IEnumerable<OptionList> GetSelectedOptionLists()
        {
            return this.lvItems.GetSelectedEntities<OptionList>();
        }

        private void SetSelectedOptionLists(IEnumerable<OptionList> opls)
        {
            this.lvItems.SetSelectedEntities(opls, false);
        }

        private void ShowData()
        {
            // data
            var oplsSelected = this.GetSelectedOptionLists();
            this.lvItems.BeginUpdate();
            this.lvItems.ClearEntities();
            this.lvItems.AddEntities(UiUtils.SortItems(this.m_lds.Dataset.OptionLists));
            this.lvItems.EndUpdate();
            this.SetSelectedOptionLists(oplsSelected);
            // state
            this.RefreshUI();
        }

        private void RefreshUI()
        {
            var oplsSelected = this.GetSelectedOptionLists();
            // Editing works on a single list, so Edit is enabled only when exactly one is
            // selected.
            this.tsbuEdit.Enabled = oplsSelected.Count() == 1;
            this.tsbuDelete.Enabled = oplsSelected.Any();
        }

        private void tsbuAddNew_Click(object sender, EventArgs e)
        {
            var dlg = new DlgOptionList();
            dlg.SetUp(this.m_lds, DialogMode.AddNew, null);
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            OptionList oplAdded;
            try
            {
                oplAdded = this.m_funcAddNewOptionList(dlg.Data_Name);
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException(dlg.Text, "The option list could not be added.", ex);
                return;
            }
            this.m_lds.IsDirty = true;
            this.ShowData();
            this.SetSelectedOptionLists([oplAdded]);
            // The new list is selected first, so the Edit handler picks it as its single selection
            // and opens it for editing right away.
            this.tsbuEdit.PerformClick();
        }

        private void tsbuEdit_Click(object sender, EventArgs e)
        {
            // Takes the first selected list; the Edit button is enabled only when exactly one is
            // selected.
            var oplToModify = this.GetSelectedOptionLists().First();
            var dlg = new DlgOptionList();
            dlg.SetUp(this.m_lds, DialogMode.Edit, oplToModify);
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                // Even on cancel the rows are rebuilt from the dataset that the edit dialog was
                // given.
                this.ShowData();
                return;
            }
            try
            {
                // If setting the name throws, the error is shown and the dataset is not marked
                // dirty.
                oplToModify.Name = dlg.Data_Name;
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException(dlg.Text, "The option list could not be modified.", ex);
                return;
            }
            this.m_lds.IsDirty = true;
            this.ShowData();
            this.SetSelectedOptionLists([oplToModify]);
        }

        private void tsbuDelete_Click(object sender, EventArgs e)
        {
            var oplsToDelete = this.GetSelectedOptionLists();
            // With one list selected the text names that list; with three selected it is the count
            // text from Int32ToTextCount(3) followed by "option lists".
            var sQuestion = oplsToDelete.Count() == 1 ?
                $"option list '{UiUtils.ItemToDisplay(oplsToDelete.ElementAt(0))}'" :
                $"{DataConversion.Int32ToTextCount(oplsToDelete.Count())} option lists";
            if (!CommonDialogs.GetDlgConfirmation("Delete Option Lists",
                $"You are about to delete {sQuestion}.\nAre you sure?"))
            {
                return;
            }
            // Counts successful deletions, so after a failure the dataset is marked dirty only if
            // at least one list was removed.
            var iDeleted = 0;
            try
            {
                // The selection is copied to a list before any deletion. Deletion goes by Id and
                // stops at the first failure: earlier deletions stay, and the dataset is marked
                // modified if any were made.
                oplsToDelete.ToList().ForEach(opl => { this.m_acDeleteOptionList(opl.Id); iDeleted++; });
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException("Delete Option Lists", "Some option lists could not be deleted.", ex);
                if (iDeleted > 0)
                {
                    this.m_lds.IsDirty = true;
                }
                this.ShowData();
                return;
            }
            this.m_lds.IsDirty = true;
            this.ShowData();
        }

        private void lvItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.RefreshUI();
        }

        private void lvItems_DoubleClick(object sender, EventArgs e)
        {
            // Double-click reuses the Edit button's click handling.
            this.tsbuEdit.PerformClick();
        }
    }
}
