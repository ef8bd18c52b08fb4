/*
 * Shows the objects of one class in an instance model as a sortable list: one row per object, with
 * columns for the identifier, the actual type and each attribute in name order. SetUp stores the
 * model and class, rebuilds the attribute columns, then fills the rows through ShowData. Clicking
 * a column header updates the sort fields, which GetSortedObjectProxies reads on each refill.
 * Adding, duplicating, opening and navigating are passed to the host through events, and a host
 * that puts a new object into the event's Return gets that object selected. RefreshUI enables the
 * buttons according to the selection and whether the model is sealed.
 */
using Eldevia.Selsaria.ModellingEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Object = Eldevia.Selsaria.ModellingEngine.Object;

namespace Eldevia.Selsaria.ModelDesigner
{
    internal partial class UctlObjectList : UctlPageBase
    {
        //---------------------------------------------------------------------------------------
        private InstanceModel m_imo;
        /// <summary>
        /// The class whose objects are listed; its attributes, ordered by name, define every column
        /// after the first two.
        /// </summary>
        private ModelElementWrapper<Class> m_clwType;
        /// <summary>
        /// Sort column: 0 is the identifier, 1 the type, and n &gt;= 2 the attribute at position n
        /// - 2 in name order. It survives SetUp and is reset by ConfigureColumns only when out of
        /// range.
        /// </summary>
        private int m_iSortOrderIndex;
        private bool m_bSortDescending;

        //---------------------------------------------------------------------------------------
        internal UctlObjectList()
            : base()
        {
            InitializeComponent();

            // Deleting is offered by the Delete button beside the list, so the toolbar separator
            // and delete button are hidden.
            tstsepOne.Visible = false;
            tstbuDelete.Visible = false;

            m_iSortOrderIndex = 0;
            m_bSortDescending = false;
        }

        //---------------------------------------------------------------------------------------
        internal void SetUp(InstanceModel imo, ModelElementWrapper<Class> clwType)
        {
            SetUp(imo);

            m_imo = imo;
            m_clwType = clwType;

            // Clicking the link raises NavigateToClass through lktxType_LinkClick.
            lktxType.TextBox.Text = UIHelpers.GetModelElementAsFullText(m_clwType.ModelElement);
            lktxType.CanUseLinkButton = true;

            // Columns must be rebuilt before ShowData, which adds one subitem per attribute and
            // expects a matching column for each.
            ConfigureColumns();
            ShowData();
        }

        //---------------------------------------------------------------------------------------
        internal event ModelPartEventHandler NavigateToClass;
        internal event ModelPartEventHandler NavigateToObject;
        internal event ModelPartEventHandler RequestAddNewObject;
        internal event ModelPartEventHandler RequestDuplicateObject;

        //---------------------------------------------------------------------------------------
        protected internal override object EditedEntity
        {
            // The edited entity is the class wrapper, not the selected object.
            get { return m_clwType; }
        }

        //---------------------------------------------------------------------------------------
        protected internal override TreeNodeInfo TreeNodeInfo
        {
            get
            {
                var ox = GetSelectedObject();
                // Follows the list selection; with no selection there is no tree node to point to.
                return (ox == null) ? null : new TreeNodeInfo(ox.Object);
            }
        }

        //---------------------------------------------------------------------------------------
        protected override string HelpTag
        {
            get { return "ObjectList"; }
        }

        //---------------------------------------------------------------------------------------
        private void ConfigureColumns()
        {
            // remove all superfluous columns
            while (lvObjects.Columns.Count > 2)
            {
                // The identifier and type columns from the designer are kept; any later columns
                // belong to the previous attribute set. E.g. a class that had 3 attributes leaves
                // columns 2 to 4, all removed before the new ones are added.
                lvObjects.Columns.RemoveAt(2);
            }

            // add a column for each Attribute
            var atts = m_clwType.ModelElement.AllAttributes.OrderBy(att => att.Name);
            foreach (var att in atts)
            {
                // Name order here must match ShowData and GetValueSetText, which map column n to
                // attribute n - 2 in the same order.
                lvObjects.Columns.Add(att.Name,120);
            }

            // A sort column that no longer exists falls back to the initial sort.
            if (m_iSortOrderIndex >= lvObjects.Columns.Count)
            {
                // E.g. sorted by column 5, and the class now has 2 attributes, giving 4 columns:
                // index 5 no longer exists, so the sort returns to identifier ascending.
                m_iSortOrderIndex = 0;
                m_bSortDescending = false;
            }
        }

        //---------------------------------------------------------------------------------------
        protected internal override void ReloadData()
        {
            // A full SetUp is rerun so that added or removed attributes show up as columns.
            SetUp(m_imo, m_clwType);
        }

        //---------------------------------------------------------------------------------------
        protected internal override void ShowData()
        {
            base.ShowData();

            // Taken before Clear, which drops the selection; it is restored by
            // TryToSelectListViewItem after the rows are rebuilt.
            ObjectProxy oxSelected = GetSelectedObject();

            lvObjects.Items.Clear();

            var atts = m_clwType.ModelElement.AllAttributes.OrderBy(att => att.Name).ToList();
            var oxs = GetSortedObjectProxies();
            foreach (ObjectProxy ox in oxs)
            {
                var lvi = lvObjects.Items.Add(ox.Object.Identifier);
                lvi.SubItems.Add(UIHelpers.GetModelElementAsFullText(ox.ActualType));
                for (int iAtt = 0; iAtt < atts.Count; iAtt++)
                {
                    // The atts list only gives the count; GetValueSetText sorts the attributes
                    // again to find the one at iAtt.
                    lvi.SubItems.Add(GetValueSetText(ox, iAtt));
                }

                // The Tag holds the proxy that GetSelectedObject casts back.
                lvi.Name = ox.Object.Key;
                lvi.Tag = ox;
            }

            laObjectCount.Text = UIHelpers.GetCountAsText(lvObjects.Items.Count, "object", "objects");

            TryToSelectListViewItem(lvObjects, oxSelected == null ? null : oxSelected.Object);

            RefreshUI();
        }

        //---------------------------------------------------------------------------------------
        private IEnumerable<ObjectProxy> GetSortedObjectProxies()
        {
            // Objects are first ordered by identifier, and LINQ ordering is stable, so rows with
            // equal type or attribute text stay in identifier order.
            IEnumerable<ObjectProxy> oxs = ObjectProxyCollection.FromObjects(m_clwType.ModelElement
                , m_imo.GetObjectsOfClass(m_clwType.ModelElement).OrderBy(obj => obj.Identifier));

            switch (m_iSortOrderIndex)
            {
                case 0:
                    if (m_bSortDescending)
                    {
                        oxs = oxs.OrderByDescending(ox => ox.Object.Identifier);
                    }
                    else
                    {
                        oxs = oxs.OrderBy(ox => ox.Object.Identifier);
                    }
                    break;

                case 1:
                    if (m_bSortDescending)
                    {
                        oxs = oxs.OrderByDescending(ox => UIHelpers.GetModelElementAsFullText(ox.ActualType));
                    }
                    else
                    {
                        oxs = oxs.OrderBy(ox => UIHelpers.GetModelElementAsFullText(ox.ActualType));
                    }
                    break;

                default:
                    if (m_bSortDescending)
                    {
                        // Attribute columns sort by displayed text as strings, so "10" comes
                        // before "9", and "n/a" and "null" sort among the values.
                        oxs = oxs.OrderByDescending(ox => GetValueSetText(ox, m_iSortOrderIndex - 2));
                    }
                    else
                    {
                        oxs = oxs.OrderBy(ox => GetValueSetText(ox, m_iSortOrderIndex - 2));
                    }
                    break;
            }

            return oxs;
        }

        //---------------------------------------------------------------------------------------
        private string GetValueSetText(ObjectProxy ox, int iIndex)
        {
            // iIndex must be below the attribute count, or ElementAt throws.
            var att = m_clwType.ModelElement.AllAttributes.OrderBy(attSort => attSort.Name).ElementAt(iIndex);
            // Only the first value set with this attribute as its Type is shown.
            var vasets = ox.ValueSets.Where(vaset => vaset.Type == att).ToList(); // Type is NOT ActualType

            // No value set gives "n/a", an IsNull set gives "null", and otherwise the values are
            // joined, e.g. values 1 and 2 give "1, 2".
            if (vasets.Count() == 0) // n.v. may or may not mean Null
            {
                return "n/a";
            }
            else
            {
                var valueSet = vasets.ElementAt(0);
                if (valueSet.IsNull)
                {
                    return "null";
                }
                else
                {
                    return string.Join(", ", valueSet.Values.Select(va => va.AsText));
                }
            }
        }

        //---------------------------------------------------------------------------------------
        private void RefreshUI()
        {
            ObjectProxy oxSelected = GetSelectedObject();

            // While the model is sealed, adding, duplicating and deleting stay off whatever is
            // selected, but Properties still follows the selection so objects can be opened.
            if (Model.IsSealed)
            {
                buAddNewObject.Enabled = false;
                buDuplicateObject.Enabled = false;
                buDeleteObject.Enabled = false;

                ShowNoChangesMessage();
            }
            else
            {
                buAddNewObject.Enabled = true;
                buDuplicateObject.Enabled = (oxSelected != null);
                buDeleteObject.Enabled = (oxSelected != null);
            }

            buObjectProperties.Enabled = (oxSelected != null);

            RaiseUIChanged();
        }

        //---------------------------------------------------------------------------------------
        private void RaiseNavigateToClass(Class cl)
        {
            // With no subscriber the request is silently dropped.
            NavigateToClass?.Invoke(this, new ModelPartEventArgs(cl));
        }

        //---------------------------------------------------------------------------------------
        private void RaiseNavigateToObject(Object obj)
        {
            NavigateToObject?.Invoke(this, new ModelPartEventArgs(obj));
        }

        //---------------------------------------------------------------------------------------
        private Object RaiseRequestAddNewObject(Class cl)
        {
            var e = new ModelPartEventArgs(cl);
            RequestAddNewObject?.Invoke(this, e);
            // Null when there is no subscriber, when the handler leaves Return unset, or when
            // Return is not an Object.
            return e.Return as Object;
        }

        //---------------------------------------------------------------------------------------
        private Object RaiseRequestDuplicateObject(Object objTemplate)
        {
            var e = new ModelPartEventArgs(objTemplate);
            RequestDuplicateObject?.Invoke(this, e);
            return e.Return as Object;
        }

        //---------------------------------------------------------------------------------------
        private ObjectProxy GetSelectedObject()
        {
            // MultiSelect is off, so at most one item is selected.
            return (lvObjects.SelectedItems.Count > 0) ? (ObjectProxy)lvObjects.SelectedItems[0].Tag : null;
        }

        //---------------------------------------------------------------------------------------
        private void lktxType_LinkClick(object sender, EventArgs e)
        {
            RaiseNavigateToClass(m_clwType.ModelElement);
        }

        //---------------------------------------------------------------------------------------
        private void lvObjects_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            int iNewSortOrderIndex = e.Column;
            // Clicking the current sort column flips the direction; any other column starts
            // ascending.
            if (m_iSortOrderIndex == iNewSortOrderIndex)
            {
                m_bSortDescending = !m_bSortDescending;
            }
            else
            {
                m_iSortOrderIndex = iNewSortOrderIndex;
                m_bSortDescending = false;
            }

            ShowData();
        }

        //---------------------------------------------------------------------------------------
        private void lvObjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshUI();
        }

        //---------------------------------------------------------------------------------------
        private void lvObjects_DoubleClick(object sender, EventArgs e)
        {
            // PerformClick does nothing while the button is disabled, so a double-click with no
            // selection has no effect.
            buObjectProperties.PerformClick();
        }

        //---------------------------------------------------------------------------------------
        private void buAddNewObject_Click(object sender, EventArgs e)
        {
            var obj = RaiseRequestAddNewObject(m_clwType.ModelElement);
            // The list is refilled only when an object came back; the select call still runs with
            // null.
            if (obj != null)
            {
                ShowData();
            }

            TryToSelectListViewItem(lvObjects, obj);
        }

        //---------------------------------------------------------------------------------------
        private void buDuplicateObject_Click(object sender, EventArgs e)
        {
            var ox = GetSelectedObject();
            // ox is not checked for null: the button is enabled only while an object is selected
            // (see RefreshUI).
            var obj = RaiseRequestDuplicateObject(ox.Object);
            if (obj != null)
            {
                ShowData();
            }

            TryToSelectListViewItem(lvObjects, obj);
        }

        //---------------------------------------------------------------------------------------
        private void buDeleteObject_Click(object sender, EventArgs e)
        {
            ObjectProxy ox = GetSelectedObject();

            // The list is refilled only when the delete request returns true.
            if (RaiseRequestDelete(ox.Object))
            {
                ShowData();
            }
        }

        //---------------------------------------------------------------------------------------
        private void buObjectProperties_Click(object sender, EventArgs e)
        {
            ObjectProxy ox = GetSelectedObject();
            // Like Duplicate, this relies on the button being enabled only while an object is
            // selected.
            RaiseNavigateToObject(ox.Object);
        }
    }
}
