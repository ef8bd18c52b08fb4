/*
 * Edits an option list custom property. On top of the shared fields handled by DlgCustomProperty,
 * it keeps a list of option strings in lbOptions, either in user order or sorted, and an Is sorted
 * flag. ShowData fills the list from the existing property, or leaves it empty when adding. The
 * buttons then change lbOptions directly, and RefreshUI runs after each change to enable only the
 * actions that fit the selection and sort mode. The caller reads the result from Data_Options and
 * Data_IsSorted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Eldevia.CustomProperties.Engine;
using Eldevia.Basics.WinForms;

namespace Eldevia.CustomProperties.UserInterface
{
    internal partial class DlgOptionListCustomProperty : DlgCustomProperty
    {
        public DlgOptionListCustomProperty()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Narrows the base SetUp to an OptionListCustomProperty; null means a new property is
        /// being added.
        /// </summary>
        internal void SetUp(Type tyOwner,
                            OptionListCustomProperty? ocp)
        {
            base.SetUp(tyOwner, ocp);
        }


        // Data access methods

        internal IEnumerable<string> Data_Options => lbOptions.Items.Cast<String>();

        internal bool Data_IsSorted => chkIsSorted.Checked;


        /// <summary>
        /// Null when m_cp is null or holds another type.
        /// </summary>
        private OptionListCustomProperty? OptionListCustomProperty => m_cp as OptionListCustomProperty;


        protected override void ShowData()
        {
            base.ShowData();

            if (m_cp == null)
            {
                Text = "Add New Option List Custom Property";
            }
            else
            {
                Text = "Edit Option List Custom Property";

                // m_cp is not null in this branch, so the cast result is used with the
                // null-forgiving operator.
                chkIsSorted.Checked = OptionListCustomProperty!.IsSorted;

                // Sorted is set before the items are added, so they go in already in order.
                lbOptions.Sorted = OptionListCustomProperty.IsSorted;
                lbOptions.BeginUpdate();
                lbOptions.Items.Clear();
                lbOptions.Items.AddRange(OptionListCustomProperty.Options.ToArray());
                lbOptions.EndUpdate();
            }

            RefreshUI();
        }


        private void RefreshUI()
        {
            buEditOption.Enabled = lbOptions.SelectedItem != null;
            // Manual moves would fight the box's own ordering, so both move buttons are off while
            // Sorted is set.
            buMoveOptionUp.Enabled = lbOptions.SelectedItem != null && !lbOptions.Sorted;
            buMoveOptionDown.Enabled = lbOptions.SelectedItem != null && !lbOptions.Sorted;
            buDeleteOption.Enabled = lbOptions.SelectedItem != null;
            buClearOptions.Enabled = lbOptions.Items.Count > 0;
        }


        /// <summary>
        /// Moves the item at iPos by iDirection and returns its new index, or -1 when that index
        /// falls outside the list; with 3 items, moving index 2 by +1 gives 3, so -1 is returned
        /// and nothing moves.
        /// </summary>
        private int MoveListItem(ListBox lb,
                                 int iPos,
                                 int iDirection)
        {
            int iPosNew = iPos + iDirection;

            if (iPosNew < 0 || iPosNew >= lb.Items.Count) { return -1; }

            object ob = lb.Items[iPos];
            lb.Items.Remove(ob);
            lb.Items.Insert(iPosNew, ob);

            return iPosNew;
        }


        private void lbOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshUI();
        }


        private void buAddOption_Click(object sender, EventArgs e)
        {
            // Asks for one line of 1 to 255 characters (byte.MaxValue); a null result leaves the
            // list unchanged.
            String? strOption = CommonDialogs.GetDlgSimpleInputSingleLine(
                "Add Option",
                "Option",
                "",
                1,
                (int)byte.MaxValue);

            if (strOption == null) { return; }

            lbOptions.Items.Add(strOption);
            // Selected by value, because with sorting on, the new string's position is not known.
            lbOptions.SelectedItem = strOption;

            RefreshUI();
        }


        private void buEditOption_Click(object sender, EventArgs e)
        {
            String? strOption = CommonDialogs.GetDlgSimpleInputSingleLine(
                "Edit Option",
                "Option",
                (String)lbOptions.SelectedItem!,
                1,
                (int)byte.MaxValue);

            if (strOption == null) { return; }

            int iSelectedIndex = lbOptions.SelectedIndex;
            // Replaces the item at the selected index, so the option keeps its place in an
            // unsorted list.
            lbOptions.Items[iSelectedIndex] = strOption;
            lbOptions.SelectedItem = strOption;

            RefreshUI();
        }


        private void buMoveOptionUp_Click(object sender, EventArgs e)
        {
            int iSelectedIndex = lbOptions.SelectedIndex;
            int iNew = MoveListItem(lbOptions, iSelectedIndex, -1);
            // A -1 means the item was already at the top or bottom, so the selection is left as it
            // is.
            if (iNew > -1)
            {
                lbOptions.SelectedIndex = iNew;
                RefreshUI();
            }
        }


        private void buMoveOptionDown_Click(object sender, EventArgs e)
        {
            int iSelectedIndex = lbOptions.SelectedIndex;
            int iNew = MoveListItem(lbOptions, iSelectedIndex, +1);
            if (iNew > -1)
            {
                lbOptions.SelectedIndex = iNew;
                RefreshUI();
            }
        }


        private void buDeleteOption_Click(object sender, EventArgs e)
        {
            string strOption = (String)lbOptions.SelectedItem!;
            lbOptions.Items.Remove(strOption);
            RefreshUI();
        }


        private void buClearOptions_Click(object sender, EventArgs e)
        {
            lbOptions.Items.Clear();
            RefreshUI();
        }


        private void lbOptions_DoubleClick(object sender, EventArgs e)
        {
            // PerformClick does nothing while the Edit button is disabled, so a double-click with
            // nothing selected opens no dialog.
            buEditOption.PerformClick();
        }


        private void chkIsSorted_CheckedChanged(object sender, EventArgs e)
        {
            // Turning sorting on reorders the items; turning it off keeps their current order.
            lbOptions.Sorted = chkIsSorted.Checked;
            RefreshUI();
        }
    }
}
