/*
 * Shows the persistent collections of a loaded corpus in a list that can be filtered by text, and
 * lets the user add, clone, edit, delete, activate and combine them. SetUp must run after
 * construction because ShowData and RefreshUI read m_lcor. ShowData rebuilds the list while
 * keeping the selection, and RefreshUI enables the toolbar buttons from the selection count and
 * the collection kinds. Each handler that changes a collection marks the corpus dirty, calls
 * ShowData and reloads the corpus window's collections drop-down. It also refreshes the corpus
 * window when the active collection or filter may have changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop.Dialogs.Corpus;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
	/// <summary>
	/// Page manage collections.
	/// </summary>
	internal class PageManageCollections : PageDatasetTab
	{
		#region Internal constants

		/// <summary>
		/// The key that uniquely identifies the collection managing page.
		/// </summary>
		internal const string FixedKey = "(ManageCollections)";

		#endregion

		#region Private fields

		/// <summary>
		/// The better (augmented) ImageList used to display the entity kind icons in a list view item.
		/// </summary>
		private readonly BetterImageList m_bimglsMain;

		/// <summary>
		/// The loaded corpus.
		/// </summary>
		LoadedCorpus m_lcor;

		#endregion

		#region Controls

		/// <summary>
		/// Designer-created controls; InitializeComponent builds and wires them. Widths and the
		/// image list wrapper are adjusted afterwards in the constructor.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txFind;
		private BetterListView lvMain;
		private System.Windows.Forms.ColumnHeader chName;
		private System.Windows.Forms.ColumnHeader chDescription;
		private System.Windows.Forms.ImageList imglsMain;
		private System.Windows.Forms.ToolStrip tsMain2;
		private System.Windows.Forms.ToolStripButton tsbuReload;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsbuProperties;
		private System.Windows.Forms.ToolStripButton tsbuDelete;
		private System.Windows.Forms.ColumnHeader chKind;
		private System.Windows.Forms.ToolStripDropDownButton tsddbuAddNew;
		private System.Windows.Forms.ToolStripMenuItem tsmiAddNewManual;
		private System.Windows.Forms.ToolStripMenuItem tsmiAddNewSmart;
		private System.Windows.Forms.ToolStripMenuItem tsmiAddNewRandom;
		private System.Windows.Forms.ColumnHeader chIsActive;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tsbuMakeActive;
		private System.Windows.Forms.ToolStripButton tsbuSetNoActive;
		private System.Windows.Forms.ToolStripButton tsbuClone;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton tsbuOpComplement;
		private System.Windows.Forms.ToolStripButton tsbuOpUnite;
		private System.Windows.Forms.ToolStripButton tsbuOpIntersect;
		private System.Windows.Forms.ToolStripButton tsbuOpSubtract;

		#endregion

		#region Construction and disposal

		/// <summary>
		/// Constructor.
		/// </summary>
		public PageManageCollections()
			: base()
		{
			// Must run first, because every control used below is created inside
			// InitializeComponent.
			this.InitializeComponent();
			// Overrides the designer width of 120 for the name and kind columns. The "Is active"
			// column gets no width from the designer, so 75 is its first explicit value.
			this.chName.Width = 240;
			this.chKind.Width = UiUtils.ColumnWidth_Kind;
			this.chIsActive.Width = 75;

			// The wrapper can only be built after InitializeComponent has created imglsMain. The
			// list view shows the icons loaded into it through imglsMain, its Small and
			// LargeImageList.
			this.m_bimglsMain = new BetterImageList(this.imglsMain);
			UiUtils.LoadImageList_Corpus(this.m_bimglsMain);

			// tsMain2 is created with Visible = false in InitializeComponent and is passed to the
			// base class here through MergeToolStrip.
			this.MergeToolStrip(this.tsMain2);
		}

		/// <summary>
		/// Sets up the page.
		/// </summary>
		/// <param name="lcor">The loaded corpus.</param>
		internal void SetUp(LoadedCorpus lcor)
		{
			// FixedKey is the constant key for this page; the second argument is the title that
			// dialogs later read through this.Title.
			this.SetUp(PageManageCollections.FixedKey, "Manage Collections");
			this.ImageKey = "Collection_Manage";

			// ---
			this.m_lcor = lcor;

			// ---
			this.lvMain.PrepareForEntities<Collection>(
				(col) => { return col.Id.ToString(); },
				(col) => { return col.GetType().Name; },
				null,
				null,
				null
				);

			// ---
			this.lvMain.SetColumnDetails<Collection>(this.chName,
				(col) => { return col.Name; },
				null);

			// The Kind column text comes from the BetterEnums table, looked up by the collection's
			// Kind value.
			this.lvMain.SetColumnDetails<Collection>(this.chKind,
				(col) => { return BetterEnums.CollectionKindEnum.AllItems[col.Kind].Text; },
				null);

			// The Description column uses the same value getter as the other columns but passes
			// two extra true arguments to SetColumnDetails.
			this.lvMain.SetColumnDetails<Collection>(this.chDescription,
				(col) => { return col.Description; },
				null,
				true,
				true);

			// The active flag is turned into text by DataConversion.BoolToText.
			this.lvMain.SetColumnDetails<Collection>(this.chIsActive,
				(col) => { return DataConversion.BoolToText(col.IsActive); },
				null);

			// The first fill of the list; it needs m_lcor, which is assigned above.
			this.ShowData();
		}

		#region Dpi scaling

		/// <summary>
		/// Processes DPI scaling.
		/// </summary>
		/// <param name="dpisc">The object responsible for DPI scaling.</param>
		internal override void ProcessDpiScaling(DpiScaler dpisc)
		{
			// The base class scales its own parts first; this page then scales its own image list
			// wrapper and list view.
			base.ProcessDpiScaling(dpisc);

			// Scales the wrapper rather than imglsMain directly, because the wrapper holds the
			// loaded corpus icons.
			dpisc.ScaleImageList(this.m_bimglsMain);
			dpisc.ScaleListView(this.lvMain);
		}

		#endregion

		#endregion

		#region Internal methods

		#region Overrides

		/// <summary>
		/// Refreshes the UI.
		/// </summary>
		protected internal override void RefreshUI()
		{
			base.RefreshUI();

			// Copied into a List so that Count, indexing and Last() all read one snapshot of the
			// selection.
			List<Collection> lcols = GetSelectedCollections().ToList();

			// Clone and Properties act on First() of the selection, so they are enabled only for
			// exactly one selected collection.
			this.tsbuClone.Enabled = (lcols.Count == 1);
			this.tsbuProperties.Enabled = (lcols.Count == 1);
			this.tsbuDelete.Enabled = (lcols.Count >= 1);
			// Make Active needs one selected collection that is not already active.
			this.tsbuMakeActive.Enabled = ((lcols.Count == 1) && (!(lcols[0].IsActive)));
			// Depends only on the corpus state, not on the selection.
			this.tsbuSetNoActive.Enabled = (this.m_lcor.Corpus.ActiveCollection != null);

			// Complement works on a single collection and is not offered for a RandomCollection.
			this.tsbuOpComplement.Enabled = ((lcols.Count == 1) && (!(lcols[0] is RandomCollection)));
			// The binary operations treat the last selected collection as the target, so only that
			// one is checked for being random. Example: selecting A and then a random R disables
			// Unite, but selecting R and then A enables it, with R as an operand.
			this.tsbuOpUnite.Enabled = ((lcols.Count >= 2) && (!(lcols.Last() is RandomCollection)));
			this.tsbuOpIntersect.Enabled = ((lcols.Count >= 2) && (!(lcols.Last() is RandomCollection)));
			this.tsbuOpSubtract.Enabled = ((lcols.Count >= 2) && (!(lcols.Last() is RandomCollection)));
		}

		/// <summary>
		/// Shows data.
		/// </summary>
		protected internal override void ShowData()
		{
			// The selection is read before the list is cleared so it can be restored at the end.
			IEnumerable<Collection> c_cols_selected = this.GetSelectedCollections();
			// The find text is read once; the filter lambda below captures this copy.
			string strFind = this.txFind.Text;

			// ---
			IEnumerable<Collection> c_cols_iter = this.m_lcor.Corpus.PersistentCollections;

			// With empty find text, all persistent collections are listed.
			if(strFind.Length > 0)
			{
				// Deferred filter. It runs when AddEntities enumerates the sorted sequence.
				c_cols_iter = c_cols_iter.Where(
					(col) => { return col.MatchesText(strFind, true, false); });
			}

			// ---
			this.lvMain.BeginUpdate();
			// The list is rebuilt completely each time. BeginUpdate/EndUpdate keep the control
			// from redrawing while entities are replaced.
			this.lvMain.ClearEntities();
			// Display order comes from UiUtils.SortCollections, not from the corpus order.
			this.lvMain.AddEntities(UiUtils.SortCollections(c_cols_iter));
			this.lvMain.EndUpdate();

			// ---
			base.ShowData();
			// Restored after base.ShowData. A collection that is now hidden by the find text is
			// not in the list.
			this.SetSelectedCollections(c_cols_selected);
		}

		#endregion

		#endregion

		#region Private methods

		/// <summary>
		/// Gets the selected collections.
		/// </summary>
		/// <returns>The selected collections.</returns>
		private IEnumerable<Collection> GetSelectedCollections()
		{
			// The returned sequence's order decides the target of Unite, Intersect and Subtract,
			// which all use its last element.
			return this.lvMain.GetSelectedEntities<Collection>();
		}

		/// <summary>
		/// Sets the selected collections.
		/// </summary>
		/// <param name="cols">The selected collections.</param>
		private void SetSelectedCollections(IEnumerable<Collection> cols)
		{
			this.lvMain.SetSelectedEntities(cols);
		}

		/// <summary>
		/// Edits a manual collection.
		/// </summary>
		/// <param name="mcol">The manual collection.</param>
		private void EditManualCollection(ManualCollection mcol)
		{
			// Opens the manual collection dialog in Edit mode on mcol. Any result other than OK
			// leaves the collection unchanged.
			DlgManualCollection dlg = new DlgManualCollection();
			dlg.SetUp(this.m_lcor, DialogMode.Edit, mcol);

			if(dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
			{
				return;
			}

			// Setters can throw. The error is shown and the method returns before the corpus is
			// marked dirty or the views are refreshed.
			try
			{
				mcol.Name = dlg.Data_Name;
				mcol.Description = dlg.Data_Description;
			}
			catch(Exception ex)
			{
				CommonDialogs.ShowDlgException(this.Title,
					"The collection could not be modified.",
					ex);

				return;
			}

			// Set only after both properties were assigned without an exception.
			this.m_lcor.IsDirty = true;

			this.ShowData();
			// The corpus window's drop-down also lists collection names, so it is reloaded after a
			// rename.
			this.m_lcor.CorpusWindow.LoadCollectionsDropDown();
		}

		/// <summary>
		/// Edits a smart collection.
		/// </summary>
		/// <param name="scol">The smart collection.</param>
		private void EditSmartCollection(SmartCollection scol)
		{
			// Same flow as the manual case, using the smart collection dialog.
			DlgSmartCollection dlg = new DlgSmartCollection();
			dlg.SetUp(this.m_lcor, DialogMode.Edit, scol);

			if(dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
			{
				return;
			}

			try
			{
				scol.Name = dlg.Data_Name;
				scol.Description = dlg.Data_Description;
			}
			catch(Exception ex)
			{
				CommonDialogs.ShowDlgException(this.Title,
					"The collection could not be modified.",
					ex);

				return;
			}

			this.m_lcor.IsDirty = true;

			this.ShowData();
			this.m_lcor.CorpusWindow.LoadCollectionsDropDown();

			// ---
			if(dlg.Data_EditFilter)
			{
				// If the dialog asked for it, the filter editor in the corpus window is opened
				// after the name and description are saved and shown.
				this.m_lcor.CorpusWindow.EditCollectionFilter(scol);
			}
		}

		/// <summary>
		/// Edits a random collection.
		/// </summary>
		/// <param name="rcol">The random collection.</param>
		private void EditRandomCollection(RandomCollection rcol)
		{
			// Same flow as the other edit methods. The random collection dialog also supplies the
			// base collection, maximum document count and auto-refresh flag.
			DlgRandomCollection dlg = new DlgRandomCollection();
			dlg.SetUp(this.m_lcor, DialogMode.Edit, rcol);

			if(dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
			{
				return;
			}

			try
			{
				// The five properties are assigned in this order. An exception from any of them
				// stops the rest and skips the dirty flag and refresh.
				rcol.Name = dlg.Data_Name;
				rcol.BaseCollection = dlg.Data_BaseCollection;
				rcol.MaxDocumentCount = dlg.Data_MaxDocumentCount;
				rcol.AutoRefresh = dlg.Data_AutoRefresh;
				rcol.Description = dlg.Data_Description;
			}
			catch(Exception ex)
			{
				CommonDialogs.ShowDlgException(this.Title,
					"The collection could not be modified.",
					ex);

				return;
			}

			this.m_lcor.IsDirty = true;

			this.ShowData();
			this.m_lcor.CorpusWindow.LoadCollectionsDropDown();
		}

		/// <summary>
		/// Event: Button click in tool strip 'Reload'.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
		private void tsbuReload_Click(object sender, EventArgs e)
		{
			// Re-reads the corpus collections with the current find text and selection.
			this.ShowData();
		}

		/// <summary>
		/// Event: Menu item clicked in the drop-down button 'Add New'.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
		private void tsmiAddNewManual_Click(object sender, EventArgs e)
		{
			// Creation is delegated to the corpus window. A null result is treated as nothing
			// created, and the page is left as it was.
			ManualCollection retCollection = this.m_lcor.CorpusWindow.DoCorpusCreateManualCollection();

			if(retCollection != null)
			{
				this.ShowData();
				this.m_lcor.CorpusWindow.LoadCollectionsDropDown();
				// Selected after ShowData so that the new collection is already an entity in the
				// list.
				this.SetSelectedCollections(new Collection[] { retCollection });
			}
		}

		/// <summary>
		/// Event: Menu item clicked in the drop-down button 'Add New'.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
		private void tsmiAddNewSmart_Click(object sender, EventArgs e)
		{
			// Same as the manual case; the argument passed to the corpus window is null.
			SmartCollection retCollection = this.m_lcor.CorpusWindow.DoCorpusCreateSmartCollection(null);

			if(retCollection != null)
			{
				this.ShowData();
				this.m_lcor.CorpusWindow.LoadCollectionsDropDown();
				this.SetSelectedCollections(new Collection[] { retCollection });
			}
		}

		/// <summary>
		/// Event: Menu item clicked in the drop-down button 'Add New'.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
		private void tsmiAddNewRandom_Click(object sender, EventArgs e)
		{
			// Same as the manual case, for a random collection.
			RandomCollection retCollection = this.m_lcor.CorpusWindow.DoCorpusCreateRandomCollection();

			if(retCollection != null)
			{
				this.ShowData();
				this.m_lcor.CorpusWindow.LoadCollectionsDropDown();
				this.SetSelectedCollections(new Collection[] { retCollection });
			}
		}

		/// <summary>
		/// Event: Button click in tool strip 'Clone'.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
		private void tsbuClone_Click(object sender, EventArgs e)
		{
			// Safe to call First() because RefreshUI enables Clone only when exactly one
			// collection is selected.
			Collection colToBeCloned = this.GetSelectedCollections().First();

			// --
			string strClonedName;
			// The suffix starts at 2, because iIter is incremented before first use. Example: with
			// "Poetry" and "Poetry 2" present, "Poetry 2" is tried and rejected, and "Poetry 3" is
			// chosen.
			int iIter = 1;
			do
			{
				iIter++;
				// The name is checked without regard to case against all corpus collections, not
				// just the persistent ones this page lists.
				strClonedName = colToBeCloned.Name + " " + iIter.ToString();
			}
			while(this.m_lcor.Corpus.Collections.Any((colFind) => colFind.Name.Equals(strClonedName, StringComparison.OrdinalIgnoreCase)));

			// ---
			Collection colClone;

			try
			{
				// On failure the exception is shown and nothing is marked dirty.
				colClone = colToBeCloned.Clone(strClonedName);
			}
			catch(Exception ex)
			{
				CommonDialogs.ShowDlgException("Clone Collection",
					"The collection could not be cloned.",
					ex);

				return;
			}

			// ---
			this.m_lcor.IsDirty = true;

			this.ShowData();
			this.m_lcor.CorpusWindow.LoadCollectionsDropDown();
			// The new clone is selected once the list has been rebuilt to contain it.
			this.SetSelectedCollections(new Collection[] { colClone });
		}

		/// <summary>
		/// Event: Button click in tool strip 'Properties'.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
		private void tsbuProperties_Click(object sender, EventArgs e)
		{
			// Properties is enabled only for a single selection; the double-click path also goes
			// through this button.
			Collection col = this.GetSelectedCollections().First();

			// Dispatches on the runtime type to the matching edit dialog.
			switch(col)
			{
				case ManualCollection mcol:
				{
					this.EditManualCollection(mcol);
					break;
				}
				case SmartCollection scol:
				{
					this.EditSmartCollection(scol);
					break;
				}
				case RandomCollection rcol:
				{
					this.EditRandomCollection(rcol);
					break;
				}
				default:
				{
					// Any other collection type is unexpected here, and the exception is thrown
					// out of the handler.
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedType(
						"collection kind", col);
				}
			}
		}

		/// <summary>
		/// Event: Button click in tool strip 'Delete'.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
		private void tsbuDelete_Click(object sender, EventArgs e)
		{
			// Copied into a list, because the selection is used several times and the list view is
			// rebuilt later.
			List<Collection> lcols_selected = this.GetSelectedCollections().ToList();

			// The active filter is checked before deleting, because after Delete the collection
			// can no longer be matched.
			SmartCollection scolFilter = this.m_lcor.CorpusWindow.GetActiveFilterSmartCollection();
			bool b_filter_delete = ((scolFilter != null) && lcols_selected.Contains(scolFilter));

			// ---
			if(lcols_selected.Count == 1)
			{
				// One selected collection is named in the prompt; several are described by count,
				// for example "3 collections".
				if(!CommonDialogs.GetDlgConfirmation("Delete Collections",
					"You are about to delete collection '" + UiUtils.CollectionToDisplay(lcols_selected.First()) + "'.\nAre you sure?"))
				{
					return;
				}
			}
			else
			{
				if(!CommonDialogs.GetDlgConfirmation("Delete Collections",
					"You are about to delete " + DataConversion.Int32ToTextCount(lcols_selected.Count, "collection", "collections") + ".\nAre you sure?"))
				{
					return;
				}
			}

			// ---
			try
			{
				// Deletion order is set by each collection's DependencySortKey, ascending, not by
				// the order in which they were selected.
				lcols_selected
					.OrderBy((col) => col.DependencySortKey)
					.ForEach((col) => col.Delete());
			}
			catch(Exception ex)
			{
				// On failure the dirty flag and all refreshes are skipped.
				CommonDialogs.ShowDlgException("Delete Collections",
					"Some collections could not be deleted.",
					ex);

				return;
			}

			this.m_lcor.IsDirty = true;
			this.ShowData();
			this.m_lcor.CorpusWindow.LoadCollectionsDropDown();

			// ---
			// In case the active filter was deleted, it is reset.
			if(b_filter_delete)
			{
				// Runs only if the deleted set included the active filter smart collection; the
				// active collection or filter is then reset.
				this.m_lcor.CorpusWindow.SetNoActiveCollectionOrFilter();
			}

			// ---
			this.m_lcor.CorpusWindow.ShowData();
		}

		/// <summary>
		/// Event: Button click in tool strip 'Set Active'.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
		private void tsbuMakeActive_Click(object sender, EventArgs e)
		{
			// Enabled only for one selected collection that is not active.
			Collection col_selected = this.GetSelectedCollections().First();

			// ---
			try
			{
				// The corpus window sets the active collection. If it throws, neither view is
				// refreshed.
				this.m_lcor.CorpusWindow.SetActiveCollection(col_selected);
			}
			catch(Exception ex)
			{
				CommonDialogs.ShowDlgException("Set Active Collection",
					"The active collection could not be set.",
					ex);

				return;
			}

			this.ShowData();
			this.m_lcor.CorpusWindow.LoadCollectionsDropDown();

			// ---
			this.m_lcor.CorpusWindow.ShowData();
		}

		/// <summary>
		/// Event: Button click in tool strip 'Set No Active'.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
		private void tsbuSetNoActive_Click(object sender, EventArgs e)
		{
			try
			{
				// Enabled only while the corpus has an active collection.
				this.m_lcor.CorpusWindow.SetNoActiveCollectionOrFilter();
			}
			catch(Exception ex)
			{
				CommonDialogs.ShowDlgException("Set No Active Collection",
					"The active collection could not be reset.",
					ex);

				return;
			}

			this.ShowData();
			this.m_lcor.CorpusWindow.LoadCollectionsDropDown();

			// ---
			this.m_lcor.CorpusWindow.ShowData();
		}

		/// <summary>
		/// Event: Button click in tool strip 'Complement'.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
		private void tsbuOpComplement_Click(object sender, EventArgs e)
		{
			// Complement is enabled only for one non-random selection.
			Collection colToComplement = this.GetSelectedCollections().First();

			// ---
			if(!CommonDialogs.GetDlgConfirmation("Collection Complement",
				"You are about to set collection '" + UiUtils.CollectionToDisplay(colToComplement) + "' to its own complement.\nAre you sure?"))
			{
				return;
			}

			// ---
			try
			{
				// The type check repeats the RefreshUI rule. Because the throw sits inside the
				// try, an unexpected kind is reported through the exception dialog instead of
				// escaping.
				if((colToComplement is ManualCollection) || (colToComplement is SmartCollection))
				{
					// Replaces the collection's contents with its own complement.
					colToComplement.AggregateComplement();
				}
				else
				{
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedType(
						"collection", colToComplement);
				}
			}
			catch(Exception ex)
			{
				CommonDialogs.ShowDlgException("Collection Complement",
					"The complement operation could not be completed.",
					ex);

				return;
			}

			this.m_lcor.IsDirty = true;
			this.ShowData();

			// --
			if(colToComplement.IsActive)
			{
				// The corpus window is refreshed only when the changed collection is the active
				// one, because only then does its view depend on it.
				this.m_lcor.CorpusWindow.ShowData();
			}
		}

		/// <summary>
		/// Event: Button click in tool strip 'Unite'.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
		private void tsbuOpUnite_Click(object sender, EventArgs e)
		{
			// cols_left and col_right are deferred over the live selection. They are enumerated
			// when the prompt is built and again by the aggregate call.
			IEnumerable<Collection> cols_selected = this.GetSelectedCollections();
			// Example: with A, B, C selected, A and B are the operands and C is the target that
			// receives the union.
			IEnumerable<Collection> cols_left = cols_selected.SkipLast(1);
			Collection col_right = cols_selected.Last();

			// ---
			string strDlgTitle = "Unite Collections";

			if(!CommonDialogs.GetDlgConfirmation(strDlgTitle,
				$"You are about to unite collections {DataConversion.MakeList(cols_left.Select(UiUtils.CollectionToDisplay), ", ", false, "'")} into '{UiUtils.CollectionToDisplay(col_right)}'.\nAre you sure?"))
			{
				return;
			}

			// ---
			try
			{
				// Only manual and smart targets are accepted, matching the Last() check in
				// RefreshUI.
				if((col_right is ManualCollection) || (col_right is SmartCollection))
				{
					// Only col_right is changed; the operand collections stay as they were.
					col_right.AggregateUnion(cols_left);
				}
				else
				{
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedType(
						"collection", col_right);
				}
			}
			catch(Exception ex)
			{
				CommonDialogs.ShowDlgException(strDlgTitle,
					"The union operation could not be completed.",
					ex);

				return;
			}

			this.m_lcor.IsDirty = true;
			this.ShowData();

			// --
			if(col_right.IsActive)
			{
				// Refreshed only if the changed target is active.
				this.m_lcor.CorpusWindow.ShowData();
			}
		}

		/// <summary>
		/// Event: Button click in tool strip 'Intersect'.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
		private void tsbuOpIntersect_Click(object sender, EventArgs e)
		{
			// Same layout as Unite. The last selected collection is intersected in place with all
			// the others.
			IEnumerable<Collection> cols_selected = this.GetSelectedCollections();
			IEnumerable<Collection> cols_left = cols_selected.SkipLast(1);
			Collection col_right = cols_selected.Last();

			// ---
			string strDlgTitle = "Intersect Collections";

			if(!CommonDialogs.GetDlgConfirmation(strDlgTitle,
				$"You are about to intersect collections {DataConversion.MakeList(cols_left.Select(UiUtils.CollectionToDisplay), ", ", false, "'")} into '{UiUtils.CollectionToDisplay(col_right)}'.\nAre you sure?"))
			{
				return;
			}

			// ---
			try
			{
				if((col_right is ManualCollection) || (col_right is SmartCollection))
				{
					// Only the target's contents change.
					col_right.AggregateIntersection(cols_left);
				}
				else
				{
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedType(
						"collection", col_right);
				}
			}
			catch(Exception ex)
			{
				CommonDialogs.ShowDlgException(strDlgTitle,
					"The intersection operation could not be completed.",
					ex);

				return;
			}

			this.m_lcor.IsDirty = true;
			this.ShowData();

			// --
			if(col_right.IsActive)
			{
				// Refreshed only if the changed target is active.
				this.m_lcor.CorpusWindow.ShowData();
			}
		}

		/// <summary>
		/// Event: Button click in tool strip 'Subtract'.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
		private void tsbuOpSubtract_Click(object sender, EventArgs e)
		{
			// Same layout as Unite. The others are subtracted from the last selected collection;
			// for example, with A, B, C selected, C loses the members of A and B.
			IEnumerable<Collection> cols_selected = this.GetSelectedCollections();
			IEnumerable<Collection> cols_left = cols_selected.SkipLast(1);
			Collection col_right = cols_selected.Last();

			// ---
			string strDlgTitle = "Subtract Collections";

			if(!CommonDialogs.GetDlgConfirmation(strDlgTitle,
				$"You are about to subtract collections {DataConversion.MakeList(cols_left.Select(UiUtils.CollectionToDisplay), ", ", false, "'")} from '{UiUtils.CollectionToDisplay(col_right)}'.\nAre you sure?"))
			{
				return;
			}

			// ---
			try
			{
				if((col_right is ManualCollection) || (col_right is SmartCollection))
				{
					// The prompt says "from" here, because the target is reduced rather than
					// combined into.
					col_right.AggregateDifference(cols_left);
				}
				else
				{
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedType(
						"collection", col_right);
				}
			}
			catch(Exception ex)
			{
				CommonDialogs.ShowDlgException(strDlgTitle,
					"The subtraction operation could not be completed.",
					ex);

				return;
			}

			this.m_lcor.IsDirty = true;
			this.ShowData();

			// --
			if(col_right.IsActive)
			{
				// Refreshed only if the changed target is active.
				this.m_lcor.CorpusWindow.ShowData();
			}
		}

		/// <summary>
		/// Event: Text changed in the find text box.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
		private void txFind_TextChanged(object sender, EventArgs e)
		{
			// Each text change rebuilds the whole list with the new filter.
			this.ShowData();
		}

		/// <summary>
		/// Event: Selected index changed in the list view main.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
		private void lvMain_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Button states depend on the selection, so they are recomputed on every selection
			// change.
			this.RefreshUI();
		}

		/// <summary>
		/// Event: Double click in the list view main.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
		private void lvMain_DoubleClick(object sender, EventArgs e)
		{
			// PerformClick raises Click only while the button is enabled. A double-click with zero
			// or several selected collections therefore does nothing.
			this.tsbuProperties.PerformClick();
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components holds imglsMain, which was created with this.components as its container.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.txFind = new System.Windows.Forms.TextBox();
			this.lvMain = new Eldevia.Basics.WinForms.Controls.BetterListView();
			this.chName = new System.Windows.Forms.ColumnHeader();
			this.chKind = new System.Windows.Forms.ColumnHeader();
			this.chDescription = new System.Windows.Forms.ColumnHeader();
			this.chIsActive = new System.Windows.Forms.ColumnHeader();
			this.imglsMain = new System.Windows.Forms.ImageList(this.components);
			this.tsMain2 = new System.Windows.Forms.ToolStrip();
			this.tsbuReload = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsddbuAddNew = new System.Windows.Forms.ToolStripDropDownButton();
			this.tsmiAddNewManual = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddNewSmart = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddNewRandom = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbuClone = new System.Windows.Forms.ToolStripButton();
			this.tsbuProperties = new System.Windows.Forms.ToolStripButton();
			this.tsbuDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbuMakeActive = new System.Windows.Forms.ToolStripButton();
			this.tsbuSetNoActive = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbuOpComplement = new System.Windows.Forms.ToolStripButton();
			this.tsbuOpUnite = new System.Windows.Forms.ToolStripButton();
			this.tsbuOpIntersect = new System.Windows.Forms.ToolStripButton();
			this.tsbuOpSubtract = new System.Windows.Forms.ToolStripButton();
			this.tsMain2.SuspendLayout();
			this.SuspendLayout();
			// 
			// txFind
			// 
			this.txFind.Location = new System.Drawing.Point(3, 28);
			this.txFind.Name = "txFind";
			this.txFind.Size = new System.Drawing.Size(250, 23);
			this.txFind.TabIndex = 2;
			this.txFind.TextChanged += new System.EventHandler(this.txFind_TextChanged);
			// 
			// lvMain
			// 
			this.lvMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lvMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chKind,
            this.chDescription,
            this.chIsActive});
			this.lvMain.FullRowSelect = true;
			this.lvMain.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvMain.LargeImageList = this.imglsMain;
			this.lvMain.Location = new System.Drawing.Point(3, 57);
			this.lvMain.Name = "lvMain";
			this.lvMain.Size = new System.Drawing.Size(474, 290);
			this.lvMain.SmallImageList = this.imglsMain;
			this.lvMain.TabIndex = 3;
			this.lvMain.UseCompatibleStateImageBehavior = false;
			this.lvMain.View = System.Windows.Forms.View.Details;
			this.lvMain.SelectedIndexChanged += new System.EventHandler(this.lvMain_SelectedIndexChanged);
			this.lvMain.DoubleClick += new System.EventHandler(this.lvMain_DoubleClick);
			// 
			// chName
			// 
			this.chName.Text = "Name";
			this.chName.Width = 120;
			// 
			// chKind
			// 
			this.chKind.Text = "Kind";
			this.chKind.Width = 120;
			// 
			// chDescription
			// 
			this.chDescription.Text = "Description";
			this.chDescription.Width = 120;
			// 
			// chIsActive
			// 
			this.chIsActive.Text = "Is active";
			this.chIsActive.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// imglsMain
			// 
			this.imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imglsMain.ImageSize = new System.Drawing.Size(16, 16);
			this.imglsMain.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tsMain2
			// 
			this.tsMain2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsMain2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbuReload,
            this.toolStripSeparator1,
            this.tsddbuAddNew,
            this.tsbuClone,
            this.tsbuProperties,
            this.tsbuDelete,
            this.toolStripSeparator2,
            this.tsbuMakeActive,
            this.tsbuSetNoActive,
            this.toolStripSeparator3,
            this.tsbuOpComplement,
            this.tsbuOpUnite,
            this.tsbuOpIntersect,
            this.tsbuOpSubtract});
			this.tsMain2.Location = new System.Drawing.Point(0, 25);
			this.tsMain2.Name = "tsMain2";
			this.tsMain2.Size = new System.Drawing.Size(480, 25);
			this.tsMain2.TabIndex = 1;
			this.tsMain2.Visible = false;
			// 
			// tsbuReload
			// 
			this.tsbuReload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuReload.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Reload;
			this.tsbuReload.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuReload.Name = "tsbuReload";
			this.tsbuReload.Size = new System.Drawing.Size(23, 22);
			this.tsbuReload.ToolTipText = "Reload the collections in the corpus";
			this.tsbuReload.Click += new System.EventHandler(this.tsbuReload_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsddbuAddNew
			// 
			this.tsddbuAddNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsddbuAddNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddNewManual,
            this.tsmiAddNewSmart,
            this.tsmiAddNewRandom});
			this.tsddbuAddNew.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AddNew;
			this.tsddbuAddNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsddbuAddNew.Name = "tsddbuAddNew";
			this.tsddbuAddNew.Size = new System.Drawing.Size(29, 22);
			this.tsddbuAddNew.ToolTipText = "Add a new collection";
			// 
			// tsmiAddNewManual
			// 
			this.tsmiAddNewManual.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ManualCollection_New;
			this.tsmiAddNewManual.Name = "tsmiAddNewManual";
			this.tsmiAddNewManual.Size = new System.Drawing.Size(228, 22);
			this.tsmiAddNewManual.Text = "Add New Manual Collection";
			this.tsmiAddNewManual.Click += new System.EventHandler(this.tsmiAddNewManual_Click);
			// 
			// tsmiAddNewSmart
			// 
			this.tsmiAddNewSmart.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.SmartCollection_New;
			this.tsmiAddNewSmart.Name = "tsmiAddNewSmart";
			this.tsmiAddNewSmart.Size = new System.Drawing.Size(228, 22);
			this.tsmiAddNewSmart.Text = "Add New Smart Collection";
			this.tsmiAddNewSmart.Click += new System.EventHandler(this.tsmiAddNewSmart_Click);
			// 
			// tsmiAddNewRandom
			// 
			this.tsmiAddNewRandom.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.RandomCollection_New;
			this.tsmiAddNewRandom.Name = "tsmiAddNewRandom";
			this.tsmiAddNewRandom.Size = new System.Drawing.Size(228, 22);
			this.tsmiAddNewRandom.Text = "Add New Random Collection";
			this.tsmiAddNewRandom.Click += new System.EventHandler(this.tsmiAddNewRandom_Click);
			// 
			// tsbuClone
			// 
			this.tsbuClone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuClone.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Clone;
			this.tsbuClone.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuClone.Name = "tsbuClone";
			this.tsbuClone.Size = new System.Drawing.Size(23, 22);
			this.tsbuClone.ToolTipText = "Clone the selected collection";
			this.tsbuClone.Click += new System.EventHandler(this.tsbuClone_Click);
			// 
			// tsbuProperties
			// 
			this.tsbuProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
			this.tsbuProperties.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuProperties.Name = "tsbuProperties";
			this.tsbuProperties.Size = new System.Drawing.Size(23, 22);
			this.tsbuProperties.ToolTipText = "Edit the selected collection";
			this.tsbuProperties.Click += new System.EventHandler(this.tsbuProperties_Click);
			// 
			// tsbuDelete
			// 
			this.tsbuDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
			this.tsbuDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuDelete.Name = "tsbuDelete";
			this.tsbuDelete.Size = new System.Drawing.Size(23, 22);
			this.tsbuDelete.ToolTipText = "Delete the selected collections";
			this.tsbuDelete.Click += new System.EventHandler(this.tsbuDelete_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbuMakeActive
			// 
			this.tsbuMakeActive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuMakeActive.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Active;
			this.tsbuMakeActive.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuMakeActive.Name = "tsbuMakeActive";
			this.tsbuMakeActive.Size = new System.Drawing.Size(23, 22);
			this.tsbuMakeActive.ToolTipText = "Make the selected collection active";
			this.tsbuMakeActive.Click += new System.EventHandler(this.tsbuMakeActive_Click);
			// 
			// tsbuSetNoActive
			// 
			this.tsbuSetNoActive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuSetNoActive.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Inactive;
			this.tsbuSetNoActive.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuSetNoActive.Name = "tsbuSetNoActive";
			this.tsbuSetNoActive.Size = new System.Drawing.Size(23, 22);
			this.tsbuSetNoActive.ToolTipText = "Set no collection as active";
			this.tsbuSetNoActive.Click += new System.EventHandler(this.tsbuSetNoActive_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbuOpComplement
			// 
			this.tsbuOpComplement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuOpComplement.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Complement;
			this.tsbuOpComplement.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuOpComplement.Name = "tsbuOpComplement";
			this.tsbuOpComplement.Size = new System.Drawing.Size(23, 22);
			this.tsbuOpComplement.ToolTipText = "Get the complement of the selected collection on to itself";
			this.tsbuOpComplement.Click += new System.EventHandler(this.tsbuOpComplement_Click);
			// 
			// tsbuOpUnite
			// 
			this.tsbuOpUnite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuOpUnite.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Union;
			this.tsbuOpUnite.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuOpUnite.Name = "tsbuOpUnite";
			this.tsbuOpUnite.Size = new System.Drawing.Size(23, 22);
			this.tsbuOpUnite.ToolTipText = "Unite other collections into the selected one";
			this.tsbuOpUnite.Click += new System.EventHandler(this.tsbuOpUnite_Click);
			// 
			// tsbuOpIntersect
			// 
			this.tsbuOpIntersect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuOpIntersect.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Intersection;
			this.tsbuOpIntersect.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuOpIntersect.Name = "tsbuOpIntersect";
			this.tsbuOpIntersect.Size = new System.Drawing.Size(23, 22);
			this.tsbuOpIntersect.ToolTipText = "Intersect other collections with the selected one";
			this.tsbuOpIntersect.Click += new System.EventHandler(this.tsbuOpIntersect_Click);
			// 
			// tsbuOpSubtract
			// 
			this.tsbuOpSubtract.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuOpSubtract.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Subtraction;
			this.tsbuOpSubtract.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuOpSubtract.Name = "tsbuOpSubtract";
			this.tsbuOpSubtract.Size = new System.Drawing.Size(23, 22);
			this.tsbuOpSubtract.ToolTipText = "Subtract other collections from the selected one";
			this.tsbuOpSubtract.Click += new System.EventHandler(this.tsbuOpSubtract_Click);
			// 
			// PageManageCollections
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tsMain2);
			this.Controls.Add(this.txFind);
			this.Controls.Add(this.lvMain);
			this.Name = "PageManageCollections";
			this.Size = new System.Drawing.Size(480, 350);
			this.Controls.SetChildIndex(this.lvMain, 0);
			this.Controls.SetChildIndex(this.txFind, 0);
			this.Controls.SetChildIndex(this.tsMain2, 0);
			this.tsMain2.ResumeLayout(false);
			this.tsMain2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
