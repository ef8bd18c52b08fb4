/*
 * Shows a corpus's folders as a tree and runs folder actions from a toolbar. ShowData rebuilds the
 * tree from the root folder, keeping only branches that match the find text, and then restores the
 * selection. RefreshUI enables the buttons for the selected folder and updates the count label,
 * and every selection change calls it. Sync, properties and delete raise events with the selected
 * folder for the host to handle. Add, move, find-duplicates and the filter items call the corpus
 * window held in m_lcor directly.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Filters;
using Eldevia.LogosLink.Desktop.Properties;
using BetterEnums = Eldevia.LogosLink.CorpusEngine.BetterEnums;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
	/// <summary>
	/// Tree page for a corpus's folders. SetUp must be called before ShowData or RefreshUI, since
	/// both read m_lcor.
	/// </summary>
	internal class PageManageFolders : PageDatasetTab
	{

        //=== CONSTANTS

        internal const string FixedKey = "(ManageFolders)";

        //=== READ-ONLY FIELDS

        private readonly BetterImageList m_bimglsMain;

        //=== FIELDS

        private LoadedCorpus m_lcor;

        /// <summary>
        /// Owns imglsMain, which is created with it, so Dispose releases the image list through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ToolStrip tsMain2;
        private ImageList imglsMain;
        private TextBox txFind;
        private ToolStripButton tsbuSync;
        private ToolStripButton tsbuProperties;
        private ToolStripButton tsbuDelete;
        private ToolStripButton tsbuReload;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbuAddNew;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbuFindDuplicates;
        private BetterTreeView tvMain;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tsbuExploreTo;
        private ToolStripButton tsbuMove;
        private ToolStripDropDownButton tsddbuFilter;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem tsmiFilterInThis;
        private ToolStripMenuItem tsmiFilterInThisOrDescendants;
        private ToolStripMenuItem tsmiFilterNotInThis;
        private ToolStripMenuItem tsmiFilterNotInThisOrDescendants;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripLabel tslaCount;

        //=== CONSTRUCTORS

		public PageManageFolders()
		{
            // Must run first, because it creates imglsMain and tsMain2, which the next lines use.
            this.InitializeComponent();
            // tvMain draws from imglsMain, so the images loaded through this wrapper are the ones
            // the tree nodes show.
            m_bimglsMain = new BetterImageList(this.imglsMain);

            UiUtils.LoadImageList_Corpus(m_bimglsMain);

            // tsMain2 is hidden in the designer. Its items are shown through the page's merged
            // tool strip.
            base.MergeToolStrip(this.tsMain2);
		}

        //=== PUBLIC METHODS

        internal void SetUp(LoadedCorpus lcor)
        {
            // FixedKey is the same for every instance, so the page key does not depend on which
            // corpus is passed in.
            base.SetUp(FixedKey, "Manage Folders");
            base.ImageKey = "Folder_Manage";
            m_lcor = lcor;
            // Nodes are keyed by folder key, and inactive folders get the disabled fore color.
            this.tvMain.PrepareForEntities<Folder>(
                fo => fo.Key,
                fo => UiUtils.FolderToDisplay(fo, false),
                fo => "Folder",
                null,
                fo => UiUtils.GetForeColorEnabled(fo.IsActive),
                null);

            // ShowData reads m_lcor, so it can only run after the assignment above.
            this.ShowData();
        }

        /// <summary>
        /// Raised by tsbuSync with the selected folder; this page only raises it.
        /// </summary>
        internal event ElementEventHandler SyncRequested;

        /// <summary>
        /// Raised by the properties button, and also by a double-click on the tree through
        /// PerformClick.
        /// </summary>
        internal event ElementEventHandler NavRequested;

        /// <summary>
        /// Raised by the delete button, and the tree is rebuilt right after.
        /// </summary>
        internal event ElementEventHandler DeleteElementRequested;

        //=== Other internal methods

		internal override void ProcessDpiScaling(DpiScaler dpisc)
		{
			base.ProcessDpiScaling(dpisc);
			// The wrapped image list is scaled along with the rest of the page.
			dpisc.ScaleImageList(this.m_bimglsMain);
		}

        protected internal override void RefreshUI()
        {
            base.RefreshUI();

            Folder fo = this.GetSelectedFolder();

            this.tsbuSync.Enabled = fo != null;
            this.tsbuProperties.Enabled = fo != null;
            // The root folder can be selected but never deleted.
            this.tsbuDelete.Enabled = (fo != null) && !fo.IsRoot;
            this.tsbuMove.Enabled = fo != null;
            this.tsbuFindDuplicates.Enabled = fo != null;
            this.tsddbuFilter.Enabled = fo != null;
            // Only offered when the folder's directory exists on disk.
            this.tsbuExploreTo.Enabled = (fo != null) && (fo.DirectoryInfo.Exists);

            // Supplies the singular and plural nouns, lowercased, for the count label. With 3
            // active folders out of 5, the label shows the count 3, then " of ", then the count 5
            // with the noun; only the second count carries the noun.
            BetterEnumItem<CorpusElementKind> beniFolder = BetterEnums.CorpusElementKindEnum.AllItems[CorpusElementKind.Folder];
            // Active folders first, then the total over AllFolders, which includes inactive ones.
            this.tslaCount.Text = DataConversion.Int32ToTextCount(m_lcor.Corpus.ActiveFolders.Count) + " of " +
                DataConversion.Int32ToTextCount(m_lcor.Corpus.AllFolders.Count, beniFolder.Text.ToLower(), beniFolder.TextPlural.ToLower());
        }

        protected internal override void ShowData()
        {
            // The selection is read before ClearNodes drops it and set again once the tree is
            // rebuilt.
            Folder fo = this.GetSelectedFolder();
            // Read once and passed down the whole recursion, so every level filters by the same
            // text.
            string strFind = this.txFind.Text;
            // Batches the rebuild so the tree is not redrawn for each added node.
            this.tvMain.BeginUpdate();
            this.tvMain.ClearNodes();
            // Starts at the root with no parent node, so the root becomes the single top-level
            // node.
            this.ShowData_Folder(m_lcor.Corpus.RootFolder, null, strFind);
            this.tvMain.EndUpdate();
            // Expanded after EndUpdate, so every level of the rebuilt tree is open.
            this.tvMain.ExpandAll();

            base.ShowData();
            // Done last, after base.ShowData, so the rebuilt tree gets the folder that was
            // selected before.
            this.SetSelectedFolder(fo);
        }

        /// <summary>
        /// Adds fo under tnoParent, then its child folders sorted, recursing to any depth. The root
        /// comes in with a null parent and is always shown, whatever the find text.
        /// </summary>
        private void ShowData_Folder(
            Folder fo,
            TreeNode tnoParent,
            string strFind)
        {
            // The new node becomes the parent for this folder's children in the recursive calls
            // below.
            TreeNode tno = this.tvMain.AddEntity(fo, tnoParent);

            // Children are found by scanning the whole AllFolders list for folders whose
            // ParentFolder is fo, once for each folder shown.
            var enmActiveChildren = m_lcor.Corpus.AllFolders.Where(foFind => foFind.ParentFolder == fo);
            // Only the children are filtered, since fo is already added. With find text "abc", if
            // folder A holds B and B holds a match, A and B are both kept through their
            // descendants and the match is shown under them.
            if (strFind.Length > 0)
            {
                // A child stays if it or any of its descendants matches, so the path down to each
                // match remains visible. With an empty find text every folder is kept, inactive
                // ones included.
                enmActiveChildren = enmActiveChildren.Where(ac => ac.MatchesText(strFind, true, false) ||
                    ac.GetDescendants().Any(e => e.MatchesText(strFind, true, false)));
            }
            // Each child that is kept recurses with tno as its parent, in the order
            // SortCorpusElements gives.
            foreach (Folder eChild in m_lcor.SortCorpusElements(enmActiveChildren).Cast<Folder>())
            {
                this.ShowData_Folder(eChild, tno, strFind);
            }
        }

        //=== Private methods

        private Folder GetSelectedFolder()
        {
            return this.tvMain.GetSelectedEntity<Folder>();
        }

        private void SetSelectedFolder(
            Folder fo)
        {
            this.tvMain.SetSelectedEntity(fo);
        }

        private void tsbuSync_Click(object sender, EventArgs e)
        {
            Folder fo = this.GetSelectedFolder();
            // With no subscriber the null-conditional call raises nothing, so the click has no
            // effect.
            this.SyncRequested?.Invoke(this, new ElementEventArgs(fo));
        }

        private void tsbuReload_Click(object sender, EventArgs e)
        {
            this.ShowData();
        }

        private void tsbuAddNew_Click(object sender, EventArgs e)
        {
            // The null-forgiving reads in the handlers rely on RefreshUI disabling their buttons
            // while nothing is selected.
            var fo = this.GetSelectedFolder()!;
            // The tree is rebuilt only when the insert gives back a result.
            if (m_lcor.CorpusWindow.DoInsertNewFolders(fo) != null)
            {
                // If the insert returns null, the tree is left as it was.
                this.ShowData();
            }
        }

        private void tsbuProperties_Click(object sender, EventArgs e)
        {
            Folder fo = this.GetSelectedFolder();
            this.NavRequested?.Invoke(this, new ElementEventArgs(fo));
        }

        private void tsbuDelete_Click(object sender, EventArgs e)
        {
            Folder fo = this.GetSelectedFolder();

            // Subscribers run synchronously before the rebuild, so a deletion they make is
            // reflected in the new tree.
            this.DeleteElementRequested?.Invoke(this, new ElementEventArgs(fo));
            // Rebuilt whether or not a listener deleted anything.
            this.ShowData();
        }

        private void tsbuMove_Click(object sender, EventArgs e)
        {
            Folder fo = this.GetSelectedFolder();
            // Passes a one-element collection. Unlike delete and find-duplicates, this handler
            // does not rebuild the tree.
            m_lcor.CorpusWindow.DoMoveElements([fo]);
        }

        private void tsbuFindDuplicates_Click(object sender, EventArgs e)
        {
            var fo = this.GetSelectedFolder()!;
            // The candidates passed in are the corpus's active folders.
            m_lcor.CorpusWindow.DoFindDuplicates(fo, m_lcor.Corpus.ActiveFolders);
            this.ShowData();
        }

        private void tsmiFilterInThis_Click(object sender, EventArgs e)
        {
            Folder fo = this.GetSelectedFolder()!;
            // Each filter item builds a new filter with one criterion on the selected folder, then
            // hands it to the corpus window.
            Filter filt = m_lcor.Corpus.CreateFilter();
            filt.RootCriterion.AddNewCriterionForFolder(ReferenceCriterionOp.Includes, fo);
            // The filter goes to the corpus window; this page's tree is not rebuilt.
            m_lcor.CorpusWindow.SetFilter(filt);
        }

        private void tsmiFilterInThisOrDescendants_Click(object sender, EventArgs e)
        {
            Folder fo = this.GetSelectedFolder()!;
            Filter filt = m_lcor.Corpus.CreateFilter();
            // Same steps as the item above, with the IncludesOrDescendants operator.
            filt.RootCriterion.AddNewCriterionForFolder(ReferenceCriterionOp.IncludesOrDescendants, fo);
            m_lcor.CorpusWindow.SetFilter(filt);
        }

        private void tsmiFilterNotInThis_Click(object sender, EventArgs e)
        {
            Folder fo = this.GetSelectedFolder()!;
            Filter filt = m_lcor.Corpus.CreateFilter();
            // Same steps as the items above, with the NotIncludes operator.
            filt.RootCriterion.AddNewCriterionForFolder(ReferenceCriterionOp.NotIncludes, fo);
            m_lcor.CorpusWindow.SetFilter(filt);
        }

        private void tsmiFilterNotInThisOrDescendants_Click(object sender, EventArgs e)
        {
            Folder fo = this.GetSelectedFolder()!;
            Filter filt = m_lcor.Corpus.CreateFilter();
            // Same steps as the items above, with the NotIncludesOrDescendants operator.
            filt.RootCriterion.AddNewCriterionForFolder(ReferenceCriterionOp.NotIncludesOrDescendants, fo);
            m_lcor.CorpusWindow.SetFilter(filt);
        }

        private void tsbuExploreTo_Click(object sender, EventArgs e)
        {
            // RefreshUI enables this button only when the selected folder's directory exists.
            WindowsShell.ExploreToFolder(this.GetSelectedFolder()!.DirectoryInfo.FullName);
        }

        private void txFind_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke rebuilds the whole tree from the root.
            this.ShowData();
        }

		private void tvMain_AfterSelect(object sender, TreeViewEventArgs e)
		{
            // Keeps the button states and the count label in step with each new selection.
            this.RefreshUI();
		}

		private void tvMain_DoubleClick(object sender, EventArgs e)
		{
			// Double-click opens the folder's properties. The tree is set never to expand or
			// collapse on double-click, so the two actions do not clash.
			this.tsbuProperties.PerformClick();
		}

        //=== Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // Disposing the container also disposes imglsMain, since it was created with this
                // container.
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// tslaCount and its separator are right-aligned, so the count sits at the far end of the
        /// merged strip.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsMain2 = new ToolStrip();
            this.tsbuSync = new ToolStripButton();
            this.tsbuReload = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsbuAddNew = new ToolStripButton();
            this.tsbuProperties = new ToolStripButton();
            this.tsbuDelete = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.tsbuMove = new ToolStripButton();
            this.tsbuFindDuplicates = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.tsddbuFilter = new ToolStripDropDownButton();
            this.tsmiFilterInThis = new ToolStripMenuItem();
            this.tsmiFilterInThisOrDescendants = new ToolStripMenuItem();
            this.tsmiFilterNotInThis = new ToolStripMenuItem();
            this.tsmiFilterNotInThisOrDescendants = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.tsbuExploreTo = new ToolStripButton();
            this.imglsMain = new ImageList(this.components);
            this.txFind = new TextBox();
            this.tvMain = new BetterTreeView();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.tslaCount = new ToolStripLabel();
            this.tsMain2.SuspendLayout();
            this.SuspendLayout();
            //
            // tsMain2
            //
            this.tsMain2.GripStyle = ToolStripGripStyle.Hidden;
            this.tsMain2.Items.AddRange(new ToolStripItem[] {
                this.tsbuSync,
                this.tsbuReload,
                this.toolStripSeparator1,
                this.tsbuAddNew,
                this.tsbuProperties,
                this.tsbuDelete,
                this.toolStripSeparator2,
                this.tsbuMove,
                this.tsbuFindDuplicates,
                this.toolStripSeparator3,
                this.tsddbuFilter,
                this.toolStripSeparator4,
                this.tsbuExploreTo,
                this.toolStripSeparator5,
                this.tslaCount});
            this.tsMain2.Location = new Point(0, 25);
            this.tsMain2.Name = "tsMain2";
            this.tsMain2.Size = new Size(480, 25);
            this.tsMain2.TabIndex = 1;
            this.tsMain2.Visible = false;
            //
            // tsbuSync
            //
            this.tsbuSync.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbuSync.Image = Resources.Sync;
            this.tsbuSync.ImageTransparentColor = Color.Magenta;
            this.tsbuSync.Name = "tsbuSync";
            this.tsbuSync.Size = new Size(23, 22);
            this.tsbuSync.ToolTipText = "Find the selected folder in the tree or list";
            this.tsbuSync.Click += new EventHandler(this.tsbuSync_Click);
            //
            // tsbuReload
            //
            this.tsbuReload.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbuReload.Image = Resources.Reload;
            this.tsbuReload.ImageTransparentColor = Color.Magenta;
            this.tsbuReload.Name = "tsbuReload";
            this.tsbuReload.Size = new Size(23, 22);
            this.tsbuReload.ToolTipText = "Reload the folders in the corpus";
            this.tsbuReload.Click += new EventHandler(this.tsbuReload_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            //
            // tsbuAddNew
            //
            this.tsbuAddNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbuAddNew.Image = Resources.AddNew;
            this.tsbuAddNew.ImageTransparentColor = Color.Magenta;
            this.tsbuAddNew.Name = "tsbuAddNew";
            this.tsbuAddNew.Size = new Size(23, 22);
            this.tsbuAddNew.ToolTipText = "Add new folders";
            this.tsbuAddNew.Click += new EventHandler(this.tsbuAddNew_Click);
            //
            // tsbuProperties
            //
            this.tsbuProperties.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbuProperties.Image = Resources.Properties;
            this.tsbuProperties.ImageTransparentColor = Color.Magenta;
            this.tsbuProperties.Name = "tsbuProperties";
            this.tsbuProperties.Size = new Size(23, 22);
            this.tsbuProperties.ToolTipText = "Edit the selected folder";
            this.tsbuProperties.Click += new EventHandler(this.tsbuProperties_Click);
            //
            // tsbuDelete
            //
            this.tsbuDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbuDelete.Image = Resources.Delete;
            this.tsbuDelete.ImageTransparentColor = Color.Magenta;
            this.tsbuDelete.Name = "tsbuDelete";
            this.tsbuDelete.Size = new Size(23, 22);
            this.tsbuDelete.ToolTipText = "Delete the selected folder";
            this.tsbuDelete.Click += new EventHandler(this.tsbuDelete_Click);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 25);
            //
            // tsbuMove
            //
            this.tsbuMove.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbuMove.Image = Resources.Move;
            this.tsbuMove.ImageTransparentColor = Color.Magenta;
            this.tsbuMove.Name = "tsbuMove";
            this.tsbuMove.Size = new Size(23, 22);
            this.tsbuMove.ToolTipText = "Move the selected folder";
            this.tsbuMove.Click += new EventHandler(this.tsbuMove_Click);
            //
            // tsbuFindDuplicates
            //
            this.tsbuFindDuplicates.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbuFindDuplicates.Image = Resources.FindDuplicates;
            this.tsbuFindDuplicates.ImageTransparentColor = Color.Magenta;
            this.tsbuFindDuplicates.Name = "tsbuFindDuplicates";
            this.tsbuFindDuplicates.Size = new Size(23, 22);
            this.tsbuFindDuplicates.ToolTipText = "Find potential duplicates of the selected folder";
            this.tsbuFindDuplicates.Click += new EventHandler(this.tsbuFindDuplicates_Click);
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 25);
            //
            // tsddbuFilter
            //
            this.tsddbuFilter.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsddbuFilter.DropDownItems.AddRange(new ToolStripItem[] {
                this.tsmiFilterInThis,
                this.tsmiFilterInThisOrDescendants,
                this.tsmiFilterNotInThis,
                this.tsmiFilterNotInThisOrDescendants});
            this.tsddbuFilter.Image = Resources.Filter;
            this.tsddbuFilter.ImageTransparentColor = Color.Magenta;
            this.tsddbuFilter.Name = "tsddbuFilter";
            this.tsddbuFilter.Size = new Size(29, 22);
            this.tsddbuFilter.ToolTipText = "Filter";
            //
            // tsmiFilterInThis
            //
            this.tsmiFilterInThis.Name = "tsmiFilterInThis";
            this.tsmiFilterInThis.Size = new Size(294, 22);
            this.tsmiFilterInThis.Text = "In the Selected Folder";
            this.tsmiFilterInThis.Click += new EventHandler(this.tsmiFilterInThis_Click);
            //
            // tsmiFilterInThisOrDescendants
            //
            this.tsmiFilterInThisOrDescendants.Name = "tsmiFilterInThisOrDescendants";
            this.tsmiFilterInThisOrDescendants.Size = new Size(294, 22);
            this.tsmiFilterInThisOrDescendants.Text = "In the Selected Folder or Descendants";
            this.tsmiFilterInThisOrDescendants.Click += new EventHandler(this.tsmiFilterInThisOrDescendants_Click);
            //
            // tsmiFilterNotInThis
            //
            this.tsmiFilterNotInThis.Name = "tsmiFilterNotInThis";
            this.tsmiFilterNotInThis.Size = new Size(294, 22);
            this.tsmiFilterNotInThis.Text = "Not in the Selected Folder";
            this.tsmiFilterNotInThis.Click += new EventHandler(this.tsmiFilterNotInThis_Click);
            //
            // tsmiFilterNotInThisOrDescendants
            //
            this.tsmiFilterNotInThisOrDescendants.Name = "tsmiFilterNotInThisOrDescendants";
            this.tsmiFilterNotInThisOrDescendants.Size = new Size(294, 22);
            this.tsmiFilterNotInThisOrDescendants.Text = "Not in the Selected Folder or Descendants";
            this.tsmiFilterNotInThisOrDescendants.Click += new EventHandler(this.tsmiFilterNotInThisOrDescendants_Click);
            //
            // toolStripSeparator4
            //
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 25);
            //
            // tsbuExploreTo
            //
            this.tsbuExploreTo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbuExploreTo.Image = Resources.Explore;
            this.tsbuExploreTo.ImageTransparentColor = Color.Magenta;
            this.tsbuExploreTo.Name = "tsbuExploreTo";
            this.tsbuExploreTo.Size = new Size(23, 22);
            this.tsbuExploreTo.ToolTipText = "Explore to the selected directory";
            this.tsbuExploreTo.Click += new EventHandler(this.tsbuExploreTo_Click);
            //
            // imglsMain
            //
            this.imglsMain.ColorDepth = ColorDepth.Depth8Bit;
            this.imglsMain.ImageSize = new Size(16, 16);
            this.imglsMain.TransparentColor = Color.Transparent;
            //
            // txFind
            //
            this.txFind.Location = new Point(3, 28);
            this.txFind.Name = "txFind";
            this.txFind.Size = new Size(250, 23);
            this.txFind.TabIndex = 2;
            this.txFind.TextChanged += new EventHandler(this.txFind_TextChanged);
            //
            // tvMain
            //
            this.tvMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tvMain.CollapseOrExpandOnDoubleClickMode = CollapseOrExpandOnDoubleClickMode.None;
            this.tvMain.HideSelection = false;
            this.tvMain.ImageIndex = 0;
            this.tvMain.ImageList = this.imglsMain;
            this.tvMain.Location = new Point(3, 57);
            this.tvMain.Name = "tvMain";
            this.tvMain.SelectedImageIndex = 0;
            this.tvMain.Size = new Size(474, 290);
            this.tvMain.TabIndex = 3;
            this.tvMain.AfterSelect += new TreeViewEventHandler(this.tvMain_AfterSelect);
            this.tvMain.DoubleClick += new EventHandler(this.tvMain_DoubleClick);
            //
            // toolStripSeparator5
            //
            this.toolStripSeparator5.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 25);
            //
            // tslaCount
            //
            this.tslaCount.Alignment = ToolStripItemAlignment.Right;
            this.tslaCount.Name = "tslaCount";
            this.tslaCount.Size = new Size(66, 22);
            this.tslaCount.Text = "(tslaCount)";
            //
            // PageManageFolders
            //
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tvMain);
            this.Controls.Add(this.txFind);
            this.Controls.Add(this.tsMain2);
            this.Name = "PageManageFolders";
            this.Size = new Size(480, 350);
            this.Controls.SetChildIndex(this.tsMain2, 0);
            this.Controls.SetChildIndex(this.txFind, 0);
            this.Controls.SetChildIndex(this.tvMain, 0);
            this.tsMain2.ResumeLayout(false);
            this.tsMain2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

	}
}
