/*
 * A DevExpress lookup editor that lists Item objects, using each item's Id as a string for its
 * edit value. SetUp must run first: it stores the dataset and the none-option flag, binds a sorted
 * list of wrappers as the data source, and builds a dictionary from Id string to Item that
 * SelectedItem uses to map the edit value back. Until SetUp stores a dataset, the Items and
 * SelectedItem setters do nothing. Each wrapper gets its display text through the owning picker.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Eldevia.LogosLink.Desktop.Controls
{
    public class ItemPicker : LookUpEdit
    {
        private LoadedDataset m_lds;
        private bool m_bUseNone;
        private IReadOnlyDictionary<string, Item> m_dicItems;

        public ItemPicker()
        {
            Properties.NullText = "(none)";
            Properties.PopupFilterMode = PopupFilterMode.StartsWith;

            this.BeforePopup += (_, _) =>
            {
                // When the popup would show two columns, the first one is dropped so only one
                // column is visible.
                if (Properties.Columns.Count == 2)
                    Properties.Columns.RemoveAt(0);
            };
        }

        internal void SetUp(LoadedDataset lds, bool bUseNone, IEnumerable<Item> its, Item? itSelected = null)
        {
            m_lds = lds;
            m_bUseNone = bUseNone;
            LoadItems(its);
            // The edit value is the Id string, which matches ValueMember "Id"; a null item clears
            // the selection.
            this.EditValue = itSelected?.Id.ToString();
        }

        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        internal IEnumerable<Item> Items
        {
            get => m_dicItems.Values;
            set
            {
                if (m_lds == null)
                    return;

                LoadItems(value);
            }
        }

        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        internal Item? SelectedItem
        {
            get
            {
                // A null or empty edit value gives null. This includes the none entry, whose Id is
                // null. An Id missing from the dictionary also gives null.
                if (!string.IsNullOrEmpty(EditValue?.ToString()))
                    return m_dicItems.GetValueOrDefault((string)EditValue);
                return null;
            }
            set
            {
                if (m_lds == null)
                    return;

                EditValue = value?.Id.ToString();
            }
        }

        internal bool ValidatePicker(string strName, bool bAllowEmpty = false)
        {
            // Shows a warning, moves focus here and returns false when nothing is selected and an
            // empty value is not allowed.
            if (SelectedItem == null && !bAllowEmpty)
            {
                CommonDialogs.ShowDlgExclamation("Validation", $"Please select a value for {strName}.");
                this.Focus();
                return false;
            }
            return true;
        }

        private void LoadItems(IEnumerable<Item> its)
        {
            IEnumerable<Item> its_sorted;
            // Only the first item decides the sort: if it is an Element, the dataset sorts all
            // items as Elements, so a mixed sequence would fail the cast.
            if (its.Any() && its.ElementAt(0) is Element)
                its_sorted = m_lds.SortElements(its.Cast<Element>());
            else
                its_sorted = UiUtils.SortItems(its);

            List<LookupWrapper> lst = its_sorted.Select(it => new LookupWrapper(this, it)).ToList();
            // The none entry goes first, after sorting, and is kept out of the dictionary.
            if (m_bUseNone)
                lst.Insert(0, new LookupWrapper(this, null));
            // ToDictionary throws if two items share an Id.
            m_dicItems = its_sorted.ToDictionary(it => it.Id.ToString(), it => it);
            this.Properties.DataSource = lst;
            this.Properties.DisplayMember = "Text";
            this.Properties.ValueMember = "Id";
        }

        private record LookupWrapper
        {
            private readonly ItemPicker m_itpkOwner;
            private readonly Item m_it;

            internal LookupWrapper(ItemPicker itpkOwner, Item it)
            {
                m_itpkOwner = itpkOwner;
                this.m_it = it;
            }

            internal Item? Item => this.m_it;

            public string Id => Item?.Id.ToString();

            public string Text
            {
                get
                {
                    if (Item == null)
                        return m_itpkOwner.Properties.NullText;
                    if (Item is Element el)
                        return m_itpkOwner.m_lds.ElementToDisplay(el);
                    return UiUtils.ItemToDisplay(Item);
                }
            }
            public override string ToString()
            {
                return this.Text;
            }
        }
    }
}
