/*
 * Shows a tool window that lists bookmarks and lets the user open, locate or delete them. SetUp
 * stores the caller's list and fills the ListView from it. Each item is named by its model
 * element's Key and tagged with its Bookmark, and Reload and SelectBookmark find items by that
 * key. Open and Show in tree only raise RequestOpen or RequestShowInTree for subscribers to
 * handle. Delete removes the bookmark from the stored list itself, so the caller's list changes
 * too. SetUp must run before Reload or a delete, because both read the stored list.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Eldevia.Selsaria.ModelDesigner
{
    internal partial class WndBookmarks : Form
    {
        #region fields

        List<Bookmark> m_bkms;

        #endregion


        #region construction and destruction

        public WndBookmarks()
        {
            InitializeComponent();
        }

        public void SetUp(List<Bookmark> bkms)
        {
            m_bkms = bkms;
            ShowData();
        }

        #endregion


        #region requests and events

        #region requests

        internal event ModelPartEventHandler RequestShowInTree;
       
        internal event ModelPartEventHandler RequestOpen; 
        #endregion


        internal void Reload()
        {
            // The selection must be read before ShowData clears the items, because clearing drops
            // the selected items.
            Bookmark bkmSelected = GetSelectedBookmark();

            ShowData();   // induces repopulation of list

            // preserve selection
            if (lvBookmarks.Items.ContainsKey(bkmSelected?.ModelElement.Key) == true)
            {
                // Selecting the item raises SelectedIndexChanged, which refreshes the buttons.
                // After a delete the removed bookmark's key is gone, so nothing is reselected.
                lvBookmarks.Items[bkmSelected.ModelElement.Key].Selected = true;
            }
        }

        internal void SelectBookmark(Bookmark bkm)
        {
            // The bookmark must currently be listed, since its element's Key is the item name that
            // ShowData assigned.
            lvBookmarks.Items[bkm.ModelElement.Key].Selected = true;
        }

        #endregion


        #region helpers

        private void ShowData()
        {
            lvBookmarks.Items.Clear();

            foreach (Bookmark bkmEach in m_bkms)
            {
                // Items are added in list order, but the ListView is set to sort them ascending by
                // text.
                ListViewItem lviNext = lvBookmarks.Items.Add(bkmEach.Text);
                lviNext.Name = bkmEach.ModelElement.Key;
                // The element's image is loaded into the shared image list before the item's
                // ImageKey refers to it.
                UIHelpers.LoadModelPartImage(imglsModelElements, bkmEach.ModelElement);
                lviNext.ImageKey = UIHelpers.GetImageKeyForModelPart(bkmEach.ModelElement);
                lviNext.Tag = bkmEach;
            }

            RefreshUI();
        }

        private Bookmark GetSelectedBookmark()
        {
            if (lvBookmarks.SelectedItems.Count == 0)
            {
                return null;
            }
            else
            {
                // MultiSelect is off, so the first selected item is the only one.
                return ((Bookmark)lvBookmarks.SelectedItems[0].Tag);
            }
        }

        private void RefreshUI()
        {
            // The single column fills the list width less 24 pixels; for example, a list 176
            // pixels wide gives a 152-pixel column.
            chkModelElement.Width = (lvBookmarks.Width - 24);

            // buttons
            Bookmark bkmSelected = GetSelectedBookmark();

            // The buttons are enabled only while a bookmark is selected, which is what lets the
            // click handlers use the selection without a null check.
            buShowInTree.Enabled = (bkmSelected != null);
            buOpen.Enabled = (bkmSelected != null);
            buDelete.Enabled = (bkmSelected != null);

            ttMain.SetToolTip(buShowInTree, "Show model element in model tree");
            ttMain.SetToolTip(buOpen, "Open model element");
            ttMain.SetToolTip(buDelete, "Delete bookmark");
        }

        #endregion


        #region UI events

        private void WndBookmarks_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Facade.ShowContextHelpWindow("Bookmarks");
            hlpevent.Handled = true;
        }

        private void lvBookmarks_Resize(object sender, EventArgs e)
        {
            RefreshUI();
        }

        private void lvBookmarks_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshUI();
        }

        private void lvBookmarks_DoubleClick(object sender, EventArgs e)
        {
            // PerformClick goes through the button, so when nothing is selected the disabled Open
            // button raises no request.
            buOpen.PerformClick();
        }

        private void buShowInTree_Click(object sender, EventArgs e)
        {
            Bookmark bkmSelected = GetSelectedBookmark();

            RequestShowInTree?.Invoke(this, new ModelPartEventArgs( bkmSelected.ModelElement ));
        }

        private void buOpen_Click(object sender, EventArgs e)
        {
            Bookmark bkmSelected = GetSelectedBookmark();

            RequestOpen?.Invoke(this, new ModelPartEventArgs( bkmSelected.ModelElement ));
        }

        private void buDelete_Click(object sender, EventArgs e)
        {
            Bookmark bkmSelected = GetSelectedBookmark();

            // Removes the bookmark from the shared list, then Reload rebuilds the view from that
            // list.
            m_bkms.Remove(bkmSelected);

            Reload();
        }

     
        #endregion
        
    }
}
