/*
 * Shows the bookmarks of a loaded dataset in a list view, filtered by two toolbar toggles: only
 * the current user's bookmarks, and only those for the active element. SetUp must run first,
 * because it stores the dataset and the active-element callback, sets up the entity keys and
 * columns, scales for DPI and fills the list. ShowData rebuilds the list, tries to restore the
 * previous selection, updates BookmarkCount and enables the buttons. Reload and ActiveChanged let
 * the host trigger ShowData. Deleting marks the dataset dirty and raises DataChanged, while go-to
 * raises NavRequested for each selected bookmark.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Controls
{
    public partial class BookmarksEditor : UserControl
    {
        private LoadedDataset m_lds;
        private Func<Element> m_funcGetActiveElement;

        /// <summary>
        /// The DPI of the display the control is on. Mono's Windows Forms has no Control.DeviceDpi;
        /// there the control's graphics give it.
        /// </summary>
        private new int DeviceDpi
        {
            get
            {
                // Reflection finds Control.DeviceDpi at runtime where the framework has it; if the
                // lookup fails or the value is not an int, the code falls back to the graphics
                // DPI.
                if (typeof(Control).GetProperty(nameof(DeviceDpi))?.GetValue(this) is int iDpi)
                    return iDpi;

                using Graphics g = CreateGraphics();
                // DpiX is a float, so it is rounded to an int, for example 96.0 becomes 96.
                return Convert.ToInt32(g.DpiX);
            }
        }

        public BookmarksEditor()
        {
            InitializeComponent();
            // The shared widths from UiUtils replace the widths set in the designer for the key
            // and identifier columns.
            this.chElementKey.Width = UiUtils.ColumnWidth_Key;
            this.chElementIdentifier.Width = UiUtils.ColumnWidth_Identifier;
            this.chCreatorName.Width = 90;
        }

        /// <summary>
        /// Every other member reads m_lds or m_funcGetActiveElement, so this must be called before
        /// the control is used.
        /// </summary>
        internal void SetUp(LoadedDataset lds, Func<Element> funcGetActiveElement)
        {
            this.m_lds = lds;
            this.m_funcGetActiveElement = funcGetActiveElement;
            // Entities
            this.lvMain.PrepareForEntities<Bookmark>(bmk => bmk.Id.ToString(), bmk => bmk.TargetElement.GetType().Name, null, null, null);
            // Columns
            this.lvMain.SetColumnDetails<Bookmark>(this.chElementKey, bmk => bmk.TargetElement.Key, bmk => bmk.TargetElement.Id, true);
            // Elements that are not IdentifiedElement show an empty identifier. This column alone
            // passes the dataset's UsesIdentifiers flag where the others pass true.
            this.lvMain.SetColumnDetails<Bookmark>(this.chElementIdentifier, bmk => bmk.TargetElement is IdentifiedElement ie ? ie.Identifier : string.Empty, null, this.m_lds.UsesIdentifiers);
            this.lvMain.SetColumnDetails<Bookmark>(this.chElementText, bmk => bmk.TargetElement.SimpleText, null, true);
            this.lvMain.SetColumnDetails<Bookmark>(this.chCreatorName, bmk => bmk.CreatorName, null, true);
            // Scale
            new DpiScaler(0, this.DeviceDpi).ScaleListView(this.lvMain);
            this.ShowData();
        }

        internal event ElementEventHandler NavRequested;
        protected void RaiseNavRequested(Element e)
        {
            this.NavRequested?.Invoke(this, new ElementEventArgs(e));
        }

        internal event EventHandler DataChanged;
        private void RaiseDataChanged()
        {
            this.DataChanged?.Invoke(this, EventArgs.Empty);
        }

        internal int BookmarkCount { get; private set; }

        [System.ComponentModel.Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ImageList ImageList
        {
            get => this.lvMain.SmallImageList;
            set => this.lvMain.SmallImageList = this.lvMain.LargeImageList = value;
        }

        internal void Reload()
        {
            this.ShowData();
        }

        internal void ActiveChanged()
        {
            // Only the selected-element filter depends on the active element, so there is no
            // reason to reload otherwise.
            if (this.tsbuShowOnlySelected.Checked)
                this.ShowData();
        }

        private List<Bookmark> GetBookmarksToShow()
        {
            // With both filters on, the list holds at most one bookmark: the current user's
            // bookmark for the active element. A null element or no bookmark gives an empty list.
            if ((this.tsbuShowOnlyMine.Checked) && (this.tsbuShowOnlySelected.Checked))
            {
                var element = this.m_funcGetActiveElement();
                var bookmarks = new List<Bookmark>();
                if (element != null)
                {
                    var bookmark = this.m_lds.Dataset.GetBookmarkOfCurrentFor(element);
                    if (bookmark != null)
                        bookmarks.Add(bookmark);
                }
                return bookmarks;
            }
            else if (this.tsbuShowOnlyMine.Checked)
                return this.m_lds.Dataset.BookmarksOfCurrent.ToList();
            else if (this.tsbuShowOnlySelected.Checked)
            {
                // A null active element gives an empty list instead of all bookmarks.
                var element = this.m_funcGetActiveElement();
                var bookmarks = new List<Bookmark>();
                if (element != null)
                {
                    bookmarks.AddRange(this.m_lds.Dataset.GetBookmarksFor(element));
                }
                return bookmarks;
            }
            else
                return this.m_lds.Dataset.Bookmarks.ToList();
        }

        private void ShowData()
        {
            var bmksToShow = this.GetBookmarksToShow();
            // The selection is read before ClearEntities, because clearing the list would leave
            // nothing selected to restore.
            var oldSel = this.GetSelectedBookmarks();
            this.lvMain.BeginUpdate();
            this.lvMain.ClearEntities();
            this.lvMain.AddEntities(bmksToShow);
            this.lvMain.EndUpdate();
            // Bookmarks that are no longer in the filtered list cannot be reselected, so the
            // restored selection may be smaller.
            this.SetSelectedBookmarks(oldSel);
            this.BookmarkCount = bmksToShow.Count();
            // The button states depend on the restored selection, so they are refreshed last.
            this.RefreshUI();
        }

        private IEnumerable<Bookmark> GetSelectedBookmarks()
        {
            return this.lvMain.GetSelectedEntities<Bookmark>();
        }

        private void SetSelectedBookmarks(IEnumerable<Bookmark> bmks)
        {
            this.lvMain.SetSelectedEntities(bmks, false);
        }

        private void RefreshUI()
        {
            var selBmks = this.GetSelectedBookmarks();
            var any = selBmks.Any();
            this.tsbuGoTo.Enabled = any;
            this.tsbuDelete.Enabled = any;
        }

        private void tsbuGoTo_Click(object sender, EventArgs e)
        {
            // Raises one NavRequested per selected bookmark, so a multi-selection asks the host to
            // navigate several times.
            this.GetSelectedBookmarks().ForEach(bmk => this.RaiseNavRequested(bmk.TargetElement));
        }

        private void tsbuDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The selection is copied to a list before deleting. If a Delete throws, the
                // bookmarks already deleted stay deleted, and the method returns without
                // refreshing or marking the dataset dirty.
                this.GetSelectedBookmarks().ToList().ForEach(bmk => bmk.Delete());
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException("Delete Bookmark", "The bookmark could not be deleted.", ex);
                return;
            }
            this.ShowData();
            // The dataset is marked dirty before DataChanged fires, so handlers see the updated
            // state.
            this.m_lds.IsDirty = true;
            this.RaiseDataChanged();
        }

        private void tsbuShowOnlyMine_Click(object sender, EventArgs e)
        {
            this.ShowData();
        }

        private void tsbuShowOnlySelected_Click(object sender, EventArgs e)
        {
            this.ShowData();
        }

        private void lvMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.RefreshUI();
        }

        private void lvMain_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a row reuses the go-to button's click handling.
            this.tsbuGoTo.PerformClick();
        }

        protected override void Dispose(bool disposing)
        { 
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
    }

}
