/*
 * Edits which option items an option-list response part holds. SetUp stores the part and prepares
 * the list view. ShowData rebuilds the list in sorted order and keeps the current selection, and
 * RefreshUI enables the toolbar buttons. Adding offers only the question's option items not yet
 * chosen. Both adding and removing redraw the list, raise an element change and mark the loaded
 * model dirty through the m_laym field from the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Dialogs;

namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel
   {
    internal partial class OptionListResponsePartEditor : ResponsePartEditor
       {
        public OptionListResponsePartEditor()
           {
            InitializeComponent();
            }

        /// <summary>
        /// The part is assigned before base.SetUp so the ResponsePart override already returns it
        /// while the base setup runs.
        /// </summary>
        internal void SetUp( LoadedAgencyModel laym, OptionListResponsePart olrep )
           {
            OptionListResponsePart = olrep;
            lvResponseItems.PrepareForEntities<OptionItem>();
            lvResponseItems.SetColumnDetails<OptionItem>( chResponseItem, UiUtils.OptionItemToDisplay );
            base.SetUp( laym, olrep );
            }

        internal OptionListResponsePart OptionListResponsePart { get; private set; }

        protected internal override ResponsePart ResponsePart
           {
            get { return OptionListResponsePart; }
            }

        /// <summary>
        /// The cast throws InvalidCastException if the owner question is not an OptionListQuestion.
        /// </summary>
        private OptionListQuestion OptionListQuestion
           {
            get { return ( OptionListQuestion ) ResponsePart.OwnerQuestion; }
            }

        internal override void RefreshOptions()
           {
            UiUtils.SetPrincipalTextColour( lvResponseItems );
            }

        protected override void ShowData()
           {
            // ToList takes the selection before ClearEntities empties the list;
            // SetSelectedResponseItems puts it back after the rebuild.
            IList<OptionItem> opisSelected = GetSelectedResponseItems().ToList();
            lvResponseItems.BeginUpdate();
            lvResponseItems.ClearEntities();
            lvResponseItems.AddEntities( UiUtils.SortItems( OptionListResponsePart.ResponseItems ) );
            lvResponseItems.EndUpdate();
            SetSelectedResponseItems( opisSelected );
            base.ShowData();
            }

        protected override void RefreshUI()
           {
            base.RefreshUI();
            var opisSelected = GetSelectedResponseItems();
            // Adding is allowed only while the part is empty or the question allows multiple
            // answers. For example, a single-answer question that already holds one item gets a
            // disabled button.
            tsbuAddItem.Enabled = OptionListResponsePart.ResponseItems.Count == 0 || OptionListQuestion.AllowsMultiple;
            tsbuRemoveItems.Enabled = opisSelected.Any();
            }

        private IEnumerable<OptionItem> GetSelectedResponseItems()
           {
            return lvResponseItems.GetSelectedEntities<OptionItem>();
            }

        private void SetSelectedResponseItems( IEnumerable<OptionItem> opisSelected )
           {
            lvResponseItems.SetSelectedEntities( opisSelected );
            }

        private void tsbuAddItem_Click( object sender, EventArgs e )
           {
            var dpo = new DlgPickItem();
            // The choices are the question's option items minus those already in the response,
            // sorted; Except also drops duplicates.
            dpo.SetUp( "Add Response Item", "Select the item to add:", m_laym, UiUtils.SortItems( OptionListQuestion.OptionList.Items.Except( OptionListResponsePart.ResponseItems ) ) );
            // Cancelling the dialog returns here and leaves the part unchanged.
            if ( dpo.ShowDialog() != DialogResult.OK )
                return;

            var opi = ( OptionItem ) dpo.Data_Item;
            OptionListResponsePart.AddResponseItem( opi );
            ShowData();
            RaiseElementChanged( ElementChangeEventArgs.ChangeUpdateLevel.Element );
            // The new item is selected after ShowData, because ShowData only restores the earlier
            // selection, which cannot contain it.
            SetSelectedResponseItems( new OptionItem[] { opi } );
            m_laym.IsDirty = true;
            }

        private void tsbuRemoveItems_Click( object sender, EventArgs e )
           {
            // The selection is copied to a list before removing, and each selected item is removed
            // in turn.
            var opisSelected = GetSelectedResponseItems().ToList();
            opisSelected.ForEach( x => OptionListResponsePart.RemoveResponseItem( x ) );
            ShowData();
            RaiseElementChanged( ElementChangeEventArgs.ChangeUpdateLevel.Element );
            m_laym.IsDirty = true;
            }

        /// <summary>
        /// Re-running RefreshUI on every selection change keeps the Remove button in step with the
        /// selection.
        /// </summary>
        private void lvResponseItems_SelectedIndexChanged( object sender, EventArgs e )
           {
            RefreshUI();
            }
        }
    }
