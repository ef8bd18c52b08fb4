using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;

namespace Eldevia.Basics.WinForms.Controls
{
    [
        Description("A ListView with some extra nice features."),
        DefaultEvent("SelectedIndexChanged"),
        ToolboxItem(true)
    ]
    public partial class BetterListView : ListView
    {
        public BetterListView()
        {
            View = View.Details;
            FullRowSelect = true;
            // Headers become clickable only once a column has details.
            HeaderStyle = ColumnHeaderStyle.Nonclickable;

            AutoWidthColumn = km_chDefaultAutoWidthColumn;

            // By default, entities are identified by their hash code.
            m_funcGetKey = entity => entity.GetHashCode().ToString();
            m_funcGetImageKey = null;
            m_funcGetStateImageKey = null;

            m_chSortColumn = null;
            m_bIsSortingDescending = false;
        }

        /// <summary>
        /// Only one column stretches. Setting a column owned by another control throws
        /// ArgumentException, and null turns stretching off. Setting it resizes the column at once.
        /// </summary>
        [Description("Gets or sets the column that should be resized to best fit the control width."),
            Browsable(true),
            DefaultValue(null)]
        public ColumnHeader? AutoWidthColumn
        {
            get => m_chAutoWidthColumn;
            set
            {
                // If not null, ensure the column is owned by this ListView
                if (value != null)
                {
                    EnsureColumnIsOwned(value);
                }

                // Now we are sure that it is not null, if it is, then the autowidth functionality is removed.
                m_chAutoWidthColumn = value;

                // Reflect the autowidth methodology when setting autowidth
                SetAutoWidthColumnDetails(m_chAutoWidthColumn);

                AdjustAutoWidthColumn();
            }
        }

        // Required to trigger this event at the moment of the user actually re-ordering the list.
        public event SortListViewEventHandler ReSorted;
        private void RaiseReSorted(ColumnHeader ch)
            => ReSorted?.Invoke(this, new(ch));

        public void PrepareForEntities<T>(
            Func<T, string>? funcGetKey = null,
            Func<T, string>? funcGetImageKey = null,
            Func<T, string>? funcGetStateImageKey = null,
            Func<T, Color>? funcGetTextColour = null,
            Func<T, Color>? funcGetBackColour = null)
        {
            // Set the items key function?
            if (funcGetKey != null)
            {
                // The wrappers cast to T. Entities of another type throw InvalidCastException when
                // the function is called. Null arguments keep the function set earlier.
                m_funcGetKey = entity => funcGetKey((T)entity);
            }

            // Does the consumer want to set visuals according to the entities?
            if (funcGetImageKey != null)
            {
                m_funcGetImageKey = entity => funcGetImageKey((T)entity);
            }

            if (funcGetStateImageKey != null)
            {
                m_funcGetStateImageKey = entity => funcGetStateImageKey((T)entity);
            }

            if (funcGetTextColour != null)
            {
                m_funcGetTextColour = entity => funcGetTextColour((T)entity);
            }

            if (funcGetBackColour != null)
            {
                m_funcGetBackColour = entity => funcGetBackColour((T)entity);
            }

            // Clear selected items from memory, since entities will be cleared in the entities preparation step.
            m_lvisSelected.Clear();
        }

        public void SetColumnDetails<T>(ColumnHeader ch, 
            Func<T, string> funcGetText,
            Func<T, IComparable>? funcSortBy = null,
            bool bIsVisible = true,
            bool bIsAutoWidth = false)
        {
            // Ensure the column is owned
            EnsureColumnIsOwned(ch);

            // Default to funcGetText if the sorting function is not present.
            // This will help with future re-sorting, and will satisfy compiler warnings.
            if (funcSortBy == null)
            {
                funcSortBy = funcGetText;
            }

            // Store definition in registered columns
            m_dicColumnDetails.Remove(ch);
            // The width the column has now is stored as its restore width. The entry must exist
            // before the column is made auto width or hidden, since both read it from the
            // dictionary.
            m_dicColumnDetails.Add(ch, new ColumnDetails(
                    entity => funcGetText((T)entity),
                    entity => funcSortBy((T)entity),
                    ch.Width,
                    bIsVisible,
                    bIsAutoWidth
            ));

            // Set as autowidth column if true
            if (bIsAutoWidth)
            {
                AutoWidthColumn = ch;
            }

            // Hide column if it is not visible.
            // It has been indexed, it can be hidden easily.
            if (!bIsVisible)
            {
                HideColumn(ch);
            }

            // Set header style to clickable
            HeaderStyle = ColumnHeaderStyle.Clickable;
        }
        public void ClearColumnDetails()
        {
            m_dicColumnDetails.Clear();
            AutoWidthColumn = null;
            HeaderStyle = ColumnHeaderStyle.Nonclickable;
        }

        public void HideColumn(ColumnHeader ch)
        {
            // Ensure it's owned
            EnsureColumnIsOwned(ch);

            // Mark as hidden
            m_dicColumnDetails[ch].IsVisible = false;

            // Set width to 0.
            ch.Width = 0;
        }
        public void ShowColumn(ColumnHeader ch)
        {
            // Ensure it's owned
            EnsureColumnIsOwned(ch);

            // Mark as visible
            m_dicColumnDetails[ch].IsVisible = true;

            // Restore width
            ch.Width = m_dicColumnDetails[ch].Width;
        }

        public IEnumerable<T?> GetEntities<T>()
            => from lvi in Items.Cast<ListViewItem>() select (T?)lvi.Tag;

        public ListViewItem AddEntity<T>(T? entity)
        {
            // Create a new item with one empty sub item per column.
            ListViewItem lviNew = new(GetKeyColumnGetTextFunction<T>()(entity));
            for (int iIndex = 1; iIndex < Columns.Count; ++iIndex)
            {
                lviNew.SubItems.Add(string.Empty);
            }
            
            // Set column-by-column content
            SetItemColumnTexts(entity, lviNew);

            // Attach the entity to the item
            lviNew.Tag = entity;
            lviNew.Name = m_funcGetKey(entity!);

            SetItemVisuals(entity, lviNew);

            // Add and return
            Items.Add(lviNew);
            return lviNew;
        }

        private Func<T, string> GetKeyColumnGetTextFunction<T>()
        {
            // Use the first column's definition if defined, otherwise defaults to ToString()
            ColumnHeader chMain = Columns[0];
            // Columns[0] needs at least one column, otherwise it throws. Column 0 holds the item's
            // own Text.
            if (m_dicColumnDetails.TryGetValue(chMain, out ColumnDetails? codMain))
            {
                return e => codMain.GetTextFunction(e!);
            }
            else
            {
                return e => e?.ToString() ?? string.Empty;
            }
        }

        private void SetItemColumnTexts<T>(T? entity, ListViewItem lvi)
        {
            // Starts at 1 because column 0 is the item Text, set separately.
            for (int iIndex = 1; iIndex < Columns.Count; ++iIndex)
            {
                ColumnHeader ch = Columns[iIndex];

                if (m_dicColumnDetails.TryGetValue(ch, out ColumnDetails? codCurrent))
                {
                    lvi.SubItems[iIndex].Text = codCurrent.GetTextFunction(entity!);
                }
                else
                {
                    lvi.SubItems[iIndex].Text = string.Empty;
                }
            }
        }

        private void SetItemVisuals<T>(T? entity, ListViewItem lvi)
        {
            if (m_funcGetImageKey != null)
            {
                // Needs SmallImageList to be set. A key it does not hold gives index -1, meaning
                // no image.
                lvi.ImageIndex = SmallImageList.Images.IndexOfKey(m_funcGetImageKey(entity!));
            }

            if (m_funcGetStateImageKey != null)
            {
                lvi.StateImageIndex = GetStateImageIndexFromKey(m_funcGetStateImageKey(entity!));
            }

            if (m_funcGetTextColour != null)
            {
                lvi.ForeColor = m_funcGetTextColour(entity!);
            }

            if (m_funcGetBackColour != null)
            {
                lvi.BackColor = m_funcGetBackColour(entity!);
            }
        }

        public IEnumerable<ListViewItem> AddEntities<T>(IEnumerable<T?> entities)
        {
            // The sequence is enumerated twice, once to count and once to add.
            var resLvis = new List<ListViewItem>(entities.Count());

            foreach(T? entity in entities)
            {
                ListViewItem lvi = AddEntity(entity);
                resLvis.Add(lvi);
            }

            return resLvis;
        }

        public void NotifyEntityChanged<T>(T? entity)
        {
            // If it's not in the control, return.
            ListViewItem? lvi = FindEntity(entity);
            if (lvi == null)
            {
                return;
            }

            // Update the main text.
            Func<T, string> funcGetText = GetKeyColumnGetTextFunction<T>();
            lvi.Text = funcGetText(entity!);

            // Update every item column
            SetItemColumnTexts(entity, lvi);

            // Update images and visuals
            SetItemVisuals(entity, lvi);
        }

        public IEnumerable<T?> GetSelectedEntities<T>()
        {
            // Order follows selection events, so the last entry is the item selected most
            // recently.
            List<T?> res = new();
            res.AddRange(from lvi in m_lvisSelected.Where(lvi => lvi.Tag != null) select (T?)lvi.Tag);

            return res;
        }
        /// <summary>
        /// Returns default(T) when nothing is selected.
        /// </summary>
        public T? GetSelectedEntity<T>() => GetSelectedEntities<T>().LastOrDefault();

        public void SetSelectedEntities<T>(IEnumerable<T?> entities, bool bKeepCurrent = true)
        {
            if (!bKeepCurrent)
            {
                SelectedItems.Clear();
            }

            // Each entity is added with bKeepCurrent left true, so all of them end up selected.
            entities.ForEach(entity => SetSelectedEntity(entity));
        }
        public bool SetSelectedEntity<T>(T? entity, bool bKeepCurrent = true)
        {
            // Return false if entity is not in the list control
            if (entity == null)
            {
                SelectedItems.Clear();
                return false;
            }

            ListViewItem? lviSearched = FindEntity(entity);
            if (lviSearched == null)
            {
                return false;
            }

            // If the consumer wants to reset selected items...
            if (!bKeepCurrent)
            {
                SelectedItems.Clear();
            }
                
            // Select and make sure it's visible.
            lviSearched.Selected = true;
            lviSearched.EnsureVisible();

            return true;
        }
        public void ClearSelection()
        {
            SelectedItems.Clear();
            SelectedIndices.Clear();
        }
        public IEnumerable<ListViewItem> FindEntities<T>(IEnumerable<T?> entities)
            => entities.Select(entity => FindEntity(entity)).ToList()!;
        public ListViewItem? FindEntity<T>(T? entity) => Items.Find(m_funcGetKey(entity!), false).FirstOrDefault();

        public void RemoveEntity<T>(T? entity)
        {
            // Only attempt to remove when it is present
            ListViewItem? lvi = FindEntity(entity);
            if (lvi == null)
            {
                return;
            }

            // m_lvisSelected is kept in step with Items by hand, here and in ClearEntities.
            m_lvisSelected.Remove(lvi);
            lvi.Remove();
        }
        public void ClearEntities()
        {
            m_lvisSelected.Clear();
            Items.Clear();
        }

        public void EnsureVisible<T>(T? entity)
        {
            // Only attempt to ensure visible when it is present
            ListViewItem? lvi = FindEntity(entity);
            lvi?.EnsureVisible();
        }

        public void SortBy(ColumnHeader ch, bool bIsSortingDescending = false)
        {
            // Ensure the column is owned
            EnsureColumnIsOwned(ch);

            m_bIsSortingDescending = bIsSortingDescending;
            SortByColumnImpl(ch);

            // Notice: In this case we don't need to fire the RaiseReSorted event because we're calling manually to the function.
        }


        private void EnsureColumnIsOwned(ColumnHeader ch)
        {
            if (ch.ListView != this)
            {
                throw new ArgumentException("This column is not part of this list view control.");
            }
        }

        private void SetAutoWidthColumnDetails(ColumnHeader? ch)
        {
            // All flags are cleared first, so at most one column is marked auto width.
            m_dicColumnDetails.Values.ForEach(cod => cod.IsAutoWidth = false);

            // Only mark if ch is not null and has details
            if (ch != null && m_dicColumnDetails.TryGetValue(ch, out ColumnDetails? cod))
            {
                cod.IsAutoWidth = true;
            }
        }

        private void AdjustAutoWidthColumn()
        {
            // With no stretched column, widths are left alone.
            if (AutoWidthColumn == null)
            {
                return;
            }

            // A hidden stretched column keeps its zero width.
            if (m_dicColumnDetails.TryGetValue(AutoWidthColumn, out ColumnDetails? codAuto) && !codAuto.IsVisible)
            {
                return;
            }

            IEnumerable<ColumnHeader> cols = Columns.Cast<ColumnHeader>();
            // The stretched column gets the client width minus every other column and one more
            // pixel. For example, client 500 and columns 100, 150 and 80 (stretched) give 100 +
            // 150 + 1 = 251 used, so the stretched column becomes 249. It never goes below 30.
            int iTotalUsed = cols.Sum(ch => ch.Width) - AutoWidthColumn.Width + 1;
            int iWidth = ClientSize.Width - iTotalUsed;

            AutoWidthColumn.Width = Math.Max(ks_iMinAutoColumnWidth, iWidth);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            AdjustAutoWidthColumn();
        }
        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            base.OnColumnWidthChanged(e);

            // The control is using autowidth automatically.
            // If a width is set manually bt that re-adjustment, then transform the visible column into manual width. It otherwise cannot be resized.
            ColumnHeader ch = Columns[e.ColumnIndex];
            // Width 0 means the column was hidden, so the stored width is not overwritten and
            // ShowColumn can bring the old width back. Any other width is stored as the new width
            // to restore.
            if (ch.Width > 0
                && m_dicColumnDetails.TryGetValue(ch, out ColumnDetails? cod))
            {
                // For auto width columns, ignore width changes that don't indicate a sudden change in user preference.
                // This occurs if a width is set manually to the same value that it was set before, for whatever reason.
                // Having said that, important to remember that the very same column might be edited later on, so the function must ignore that a column is auto
                // width all the time, baecause it may be changed becomes auto later on.
                if (cod.Width == ch.Width)
                {
                    return;
                }
                else
                {
                    cod.Width = ch.Width;
                }
            }
            
            // Adjust autowidth column
            AdjustAutoWidthColumn();
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);

            // Try to sort
            ColumnHeader ch = Columns[e.Column];

            // Clicking the sorted column again flips the direction. A new column always starts
            // ascending.
            if (m_chSortColumn == ch)
            {
                m_bIsSortingDescending = !m_bIsSortingDescending;
            }
            else
            {
                m_bIsSortingDescending = false;
            }

            // Sort and notify if defined.
            SortByColumnImpl(ch);
            // ReSorted is raised only for header clicks, never for SortBy.
            RaiseReSorted(ch);
        }

        private void SortByColumnImpl(ColumnHeader ch)
        {
            // Store sorting column
            m_chSortColumn = ch;

            if (m_dicColumnDetails.TryGetValue(ch, out ColumnDetails? cod))
            {
                // Assigning a new sorter makes the ListView re-sort its items. A column without
                // details still becomes the sort column but leaves the sorter as it was.
                ListViewItemSorter = new ListViewItemComparer(cod.CompareFunction, m_bIsSortingDescending);
            }
        }

        protected override void OnItemSelectionChanged(ListViewItemSelectionChangedEventArgs e)
        {
            base.OnItemSelectionChanged(e);

            // Selection... or deselection?
            if (!e.IsSelected)
            {
                m_lvisSelected.Remove(e.Item);
                return;
            }

            // Selection it is
            m_lvisSelected.Add(e.Item);
        }

        private int GetStateImageIndexFromKey(string strKey)
        {
            if (StateImageList == null)
            {
                // -1 means no state image.
                return -1;
            }

            return StateImageList.Images.IndexOfKey(strKey);
        }
    }
    partial class BetterListView
    {
        private ColumnHeader? m_chAutoWidthColumn;
        private const ColumnHeader? km_chDefaultAutoWidthColumn = null;

        private Func<object, string> m_funcGetKey;
        private Func<object, string>? m_funcGetImageKey;
        private Func<object, string>? m_funcGetStateImageKey;
        private Func<object, Color>? m_funcGetTextColour;
        private Func<object, Color>? m_funcGetBackColour;

        private ColumnHeader? m_chSortColumn;
        private bool m_bIsSortingDescending;

        private readonly Dictionary<ColumnHeader, ColumnDetails> m_dicColumnDetails = new();
        private readonly List<ListViewItem> m_lvisSelected = new();

        private const int ks_iMinAutoColumnWidth = 30;
    }
    partial class BetterListView
    {
        // Auxiliary class to track column visibility (so that we can track original the widths).
        private record ColumnDetails
        {
            internal ColumnDetails(
                Func<object, string> funcGetText,
                Func<object, IComparable> funcCompare,
                int iWidth,
                bool bIsVisible,
                bool bIsAutoWidth)
            {
                GetTextFunction = funcGetText;
                CompareFunction = funcCompare;
                Width = iWidth;
                IsVisible = bIsVisible;
                IsAutoWidth = bIsAutoWidth;
            }

            internal Func<object, string> GetTextFunction { get; }
            internal Func<object, IComparable> CompareFunction { get; }
            internal int Width { get; set; }
            internal bool IsVisible { get; set; }
            internal bool IsAutoWidth { get; set; }
        }
    }
}
