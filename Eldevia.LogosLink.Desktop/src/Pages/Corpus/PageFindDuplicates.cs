/*
 * Lists the elements of a corpus whose similarity to one target element reaches a user-set
 * percentage, and lets the user open, merge or delete them. SetUp must run once after
 * construction: it stores the corpus, the target and the candidates, sets up the list view columns
 * over key/score pairs, registers the page and calls ShowData. ShowData rebuilds the dictionary of
 * duplicates from the threshold and refills the list, and the reload, merge and delete handlers
 * call it again. Editing, deleting and data changes are passed out as events; merging is done here
 * on the target itself.
 */
namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
    using Eldevia.Basics.DataProcessing;
    using Eldevia.Basics.WinForms;
    using Eldevia.LogosLink.CorpusEngine;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Label = Eldevia.LogosLink.CorpusEngine.Label;

    /// <summary>
    /// Displays a tool bar and a list view showing duplicates for a core.
    /// </summary>
    internal class PageFindDuplicates : PageDatasetTab
    {
        /// <summary>
        /// Image list for list view
        /// </summary>
        private readonly BetterImageList m_bimglsMain;

        /// <summary>
        /// Loaded corpus. Might be <c>null</c>.
        /// </summary>
        private LoadedCorpus m_lcor;

        /// <summary>
        /// Corpus element type of <see cref="m_coreTarget"/>.
        /// </summary>
        private ItemTypeName m_ittyn;

        /// <summary>
        /// Corpus element for which duplicates are sought. Might be <c>null</c>.
        /// </summary>
        private CorpusElement m_coreTarget;

        /// <summary>
        /// Collection of all corpus elements of the same type to be searched for duplicates. Might be <c>null</c>.
        /// </summary>
        private IEnumerable<CorpusElement> m_coresAll;

        /// <summary>
        /// Dictionary with items as keys and their similarity score from 0.0 to 1.0 as values. Might be <c>null</c>.
        /// </summary>
        private IReadOnlyDictionary<CorpusElement, double> m_dicDuplicates;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private ToolStrip tsMain2;
        private ToolStripButton tsbuReload;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbuEdit;
        private ToolStripButton tsbuMerge;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbuDelete;
        private Eldevia.Basics.WinForms.Controls.DisplayNav dnTarget;
        private System.Windows.Forms.Label label1;
        private Eldevia.Basics.WinForms.Controls.BetterListView lvDuplicates;
        private ImageList imglsMain;
        private ColumnHeader chKey;
        private ColumnHeader chName;
        private ColumnHeader chSimilarity;
        private NumericUpDown nudThreshold;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;

        /// <summary>
        /// Initializes a new instance of <see cref="PageFindDuplicates"/>.
        /// </summary>
        public PageFindDuplicates()
        {
            InitializeComponent();

            // These widths replace the 75 and 180 set in InitializeComponent, so they must come
            // after that call.
            chKey.Width = UiUtils.ColumnWidth_Key;
            chName.Width = UiUtils.ColumnWidth_Name;

            // --------

            m_bimglsMain = new BetterImageList(imglsMain, null);
            UiUtils.LoadImageList_Corpus(m_bimglsMain);
            // tsMain2 is created invisible in InitializeComponent, and its buttons are handed to
            // MergeToolStrip here.
            MergeToolStrip(tsMain2);
        }

        /// <summary>
        /// Displays the duplicates for the given core.
        /// </summary>
        /// <typeparam name="T">Type of the core. Must be a subclass of <see cref="CorpusElement"/>.</typeparam>
        /// <param name="lcor">Loaded corpus.</param>
        /// <param name="coreTarget">Core for which duplicates are sought.</param>
        /// <param name="coresAll">All cores of the same type in which duplicates are sought.</param>
        internal void SetUp<T>(LoadedCorpus lcor, T coreTarget, IEnumerable<T> coresAll) where T : CorpusElement
        {
            m_lcor = lcor;
            m_ittyn = UiUtils.CorpusElementTypeToDisplay(coreTarget);
            m_coreTarget = coreTarget;
            // T is a reference type derived from CorpusElement, so IEnumerable<T> converts
            // covariantly. The collection is kept as given and passed to FindPotentialDuplicates
            // again on every ShowData.
            m_coresAll = coresAll;

            // // Adapt tool tips to the element type:
            tsbuEdit.ToolTipText = "Edit the selected " + m_ittyn.PluralFull.ToLower();
            // m_ittyn also supplies the title and wording of the merge error dialog.
            tsbuMerge.ToolTipText = "Merge the selected " + m_ittyn.PluralFull.ToLower() + " into one";
            tsbuDelete.ToolTipText = "Delete the selected " + m_ittyn.PluralFull.ToLower();

            // --------

            dnTarget.Text = m_lcor.CorpusElementToDisplay(m_coreTarget);

            // // Prepare list view:
            lvDuplicates.PrepareForEntities<KeyValuePair<CorpusElement, double>>(kvp => kvp.Key.Key, kvp => kvp.Key.GetType().Name, null, null, null);
            // The key column shows Key but also gets Id as a separate second value, so the two may
            // differ.
            lvDuplicates.SetColumnDetails<KeyValuePair<CorpusElement, double>>(chKey, kvp => kvp.Key.Key, kvp => kvp.Key.Id, true, false);
            lvDuplicates.SetColumnDetails<KeyValuePair<CorpusElement, double>>(chName, kvp => kvp.Key.SimpleText, null, true, true);
            // The score is shown as percent text with 2 decimals, and the raw double is passed as
            // the second value.
            lvDuplicates.SetColumnDetails<KeyValuePair<CorpusElement, double>>(chSimilarity, kvp => DataConversion.DoubleToTextPercent(kvp.Value, 2), kvp => kvp.Value, true, false);

            // // Prepare page:
            base.SetUp(m_lcor.Dataset.GetNewIdentifier(), MakeNumberedTitle(m_lcor, "Duplicates for " + m_coreTarget.Key));
            ImageKey = "FindDuplicates";
            ShowData();
        }

        /// <summary>
        /// Raised when data in the corpus has changed.
        /// </summary>
        internal event EventHandler? DataChanged;

        /// <summary>
        /// Raised when a <see cref="CorpusElement"/> is to be navigated to.
        /// </summary>
        internal event ElementEventHandler? NavRequested;

        /// <summary>
        /// Raised when <see cref="CorpusElement"/>s are to be deleted from the viewer.
        /// </summary>
        internal event ElementsEventHandler? DeleteElementsRequested;

        internal override void ProcessDpiScaling(DpiScaler dpisc)
        {
            base.ProcessDpiScaling(dpisc);

            // // Scale our custom image list, as it is not scaled by the DPI scaler:
            dpisc.ScaleImageList(m_bimglsMain);

            // // Scale third-party controls not automatically scaled by our DPI scaler:
            dpisc.ScaleListView(lvDuplicates);
        }


        /// <summary>
        /// Refreshes all user-interface elements as to enabledness etc.
        /// </summary>
        protected internal override void RefreshUI()
        {
            base.RefreshUI();

            // --------

            IEnumerable<CorpusElement> coresSelected = GetSelectedElements();

            tsbuEdit.Enabled = coresSelected.Any();
            // The pattern "is Label or Topic or Author" binds before &&, so merging needs a
            // selection and a target of one of the three types handled by the switch in
            // tsbuMerge_Click.
            tsbuMerge.Enabled = coresSelected.Any() && m_coreTarget is Label or Topic or Author;
            tsbuDelete.Enabled = coresSelected.Any();
        }

        /// <summary>
        /// Shows the duplicates of the <see cref="CorpusElement"/>.
        /// </summary>
        protected internal override void ShowData()
        {
            // The control holds a whole percent, so the default 85 becomes a cutoff of 0.85. The
            // value is read only here, so a changed threshold takes effect on the next reload.
            m_dicDuplicates = m_coreTarget.FindPotentialDuplicates(m_coresAll, Convert.ToDouble(nudThreshold.Value) / 100);

            // --------

            lvDuplicates.BeginUpdate();
            // Clearing first keeps entries from an earlier run from piling up alongside the new
            // ones.
            lvDuplicates.ClearEntities();
            lvDuplicates.AddEntities(m_dicDuplicates);
            lvDuplicates.EndUpdate();

            base.ShowData();
        }

        /// <summary>
        /// Returns the collection of <see cref="CorpusElement"/>s selected in the list view in an <see cref="IEnumerable{T}"/>.
        /// </summary>
        internal IEnumerable<CorpusElement> GetSelectedElements()
        {
            // The Select is lazy, so each enumeration reads the current selection again.
            // tsbuMerge_Click takes a snapshot with ToList before opening its dialog.
            return lvDuplicates.GetSelectedEntities<KeyValuePair<CorpusElement, double>>().Select(kvp => kvp.Key);
        }


        /// <summary>
        /// Handles <see cref="Eldevia.Basics.WinForms.Controls.DisplayNav.NavRequested"/>.
        /// </summary>
        private void dnTarget_NavRequested(object sender, EventArgs e)
        {
            // Navigation here goes to the target itself, not to a listed duplicate.
            NavRequested?.Invoke(this, new ElementEventArgs(m_coreTarget));
        }

        /// <summary>
        /// Handles <see cref="ToolStripItem.Click"/>.
        /// </summary>
        private void tsbuReload_Click(object sender, EventArgs e)
        {
            ShowData();
        }

        /// <summary>
        /// Handles <see cref="ToolStripItem.Click"/>.
        /// </summary>
        private void tsbuEdit_Click(object sender, EventArgs e)
        {
            // Raises one NavRequested per selected element, in the order the list view returns
            // them.
            GetSelectedElements().ForEach(core => { NavRequested?.Invoke(this, new ElementEventArgs(core)); });
        }

        /// <summary>
        /// Handles <see cref="ToolStripItem.Click"/>.
        /// </summary>
        private void tsbuMerge_Click(object sender, EventArgs e)
        {
            // Copied into a list so the selection is fixed before the modal dialog opens.
            List<CorpusElement> lcoreOthers = GetSelectedElements().ToList();

            // --------

            Dialogs.DlgMergeItems dlg = new();

            // The dialog receives every duplicate found as candidates, the selected ones, a
            // delegate giving each element's display text, and the target.
            dlg.SetUp(
                m_lcor,
                UiUtils.CorpusElementTypeToDisplay(m_coreTarget),
                m_dicDuplicates.Keys,
                lcoreOthers,
                core => m_lcor.CorpusElementToDisplay((CorpusElement)core),
                m_coreTarget);

            // On cancel nothing is closed, merged or marked dirty.
            if (dlg.ShowDialog() != DialogResult.OK) { return; }

            // // Avoid exception when trying to convert missing reference to core to display text:
            dlg.Data_SourceItems.Cast<CorpusElement>().ForEach(core => m_lcor.CorpusWindow.CloseElementPropertyPage(core, false));

            // --------

            try
            {
                // The source items are cast to the target's own type. A failed cast or the default
                // case throws inside the try and ends up in the error dialog. The property pages
                // closed above stay closed either way.
                switch (m_coreTarget)
                {
                    case Label l: l.Merge(dlg.Data_SourceItems.Cast<Label>()); break;
                    case Topic t: t.Merge(dlg.Data_SourceItems.Cast<Topic>()); break;
                    case Author a: a.Merge(dlg.Data_SourceItems.Cast<Author>()); break;
                    default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("corpus element", m_coreTarget);
                }
            }
            catch (Exception ex)
            {
                // Returning here skips ShowData, IsDirty and DataChanged, so the list still shows
                // the state from before the merge attempt.
                CommonDialogs.ShowDlgException("Merge " + m_ittyn.SingularFull, "The " + m_ittyn.PluralFull.ToLower() + " could not be merged.", ex);
                return;
            }

            // The list is recomputed first because merged elements may no longer belong among the
            // candidates. Then the corpus is marked dirty and other views are told through
            // DataChanged.
            ShowData();

            m_lcor.IsDirty = true;
            DataChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Handles <see cref="ToolStripItem.Click"/>.
        /// </summary>
        private void tsbuDelete_Click(object sender, EventArgs e)
        {
            IEnumerable<CorpusElement> lcoreToBeDeleted = GetSelectedElements();
            // The page does not delete anything itself; the handlers of DeleteElementsRequested
            // receive the lazy selection and do the deleting.
            DeleteElementsRequested?.Invoke(this, new ElementsEventArgs(lcoreToBeDeleted));

            // Recomputing after the event lets the list reflect whatever the handlers removed.
            ShowData();
            m_lcor.IsDirty = true;
        }

        /// <summary>
        /// Handles <see cref="ListView.SelectedIndexChanged"/>.
        /// </summary>
        private void lvDuplicates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the enabled state of the edit, merge and delete buttons in line with the
            // current selection.
            RefreshUI();
        }

        /// <summary>
        /// Handles <see cref="Control.DoubleClick"/>.
        /// </summary>
        private void lvDuplicates_DoubleClick(object sender, EventArgs e)
        {
            // A double-click goes through the edit button, so it behaves exactly like pressing
            // edit.
            tsbuEdit.PerformClick();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"><c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing from code; the base class
            // still gets the call in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tsMain2 = new ToolStrip();
            tsbuReload = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            tsbuEdit = new ToolStripButton();
            tsbuMerge = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            tsbuDelete = new ToolStripButton();
            dnTarget = new Eldevia.Basics.WinForms.Controls.DisplayNav();
            label1 = new System.Windows.Forms.Label();
            lvDuplicates = new Eldevia.Basics.WinForms.Controls.BetterListView();
            chKey = new ColumnHeader();
            chName = new ColumnHeader();
            chSimilarity = new ColumnHeader();
            imglsMain = new ImageList(components);
            nudThreshold = new NumericUpDown();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            tsMain2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudThreshold).BeginInit();
            SuspendLayout();
            // 
            // tsMain2
            // 
            tsMain2.GripStyle = ToolStripGripStyle.Hidden;
            tsMain2.Items.AddRange(new ToolStripItem[] { tsbuReload, toolStripSeparator1, tsbuEdit, tsbuMerge, toolStripSeparator2, tsbuDelete });
            tsMain2.Location = new System.Drawing.Point(0, 25);
            tsMain2.Name = "tsMain2";
            tsMain2.Size = new System.Drawing.Size(500, 25);
            tsMain2.TabIndex = 1;
            tsMain2.Visible = false;
            // 
            // tsbuReload
            // 
            tsbuReload.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbuReload.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Reload;
            tsbuReload.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuReload.Name = "tsbuReload";
            tsbuReload.Size = new System.Drawing.Size(23, 22);
            tsbuReload.ToolTipText = "Reload duplicates";
            tsbuReload.Click += tsbuReload_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbuEdit
            // 
            tsbuEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbuEdit.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
            tsbuEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuEdit.Name = "tsbuEdit";
            tsbuEdit.Size = new System.Drawing.Size(23, 22);
            tsbuEdit.ToolTipText = "Edit the selected elements";
            tsbuEdit.Click += tsbuEdit_Click;
            // 
            // tsbuMerge
            // 
            tsbuMerge.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbuMerge.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Merge;
            tsbuMerge.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuMerge.Name = "tsbuMerge";
            tsbuMerge.Size = new System.Drawing.Size(23, 22);
            tsbuMerge.ToolTipText = "Merge the selected elements into one";
            tsbuMerge.Click += tsbuMerge_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbuDelete
            // 
            tsbuDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbuDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
            tsbuDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuDelete.Name = "tsbuDelete";
            tsbuDelete.Size = new System.Drawing.Size(23, 22);
            tsbuDelete.ToolTipText = "Delete the selected elements";
            tsbuDelete.Click += tsbuDelete_Click;
            // 
            // dnTarget
            // 
            dnTarget.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dnTarget.Location = new System.Drawing.Point(100, 28);
            dnTarget.Margin = new Padding(4, 3, 4, 3);
            dnTarget.Name = "dnTarget";
            dnTarget.Size = new System.Drawing.Size(396, 23);
            dnTarget.TabIndex = 2;
            dnTarget.NavRequested += dnTarget_NavRequested;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 31);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(83, 15);
            label1.TabIndex = 1;
            label1.Text = "&Duplicates for:";
            // 
            // lvDuplicates
            // 
            lvDuplicates.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvDuplicates.Columns.AddRange(new ColumnHeader[] { chKey, chName, chSimilarity });
            lvDuplicates.FullRowSelect = true;
            lvDuplicates.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            lvDuplicates.LargeImageList = imglsMain;
            lvDuplicates.Location = new System.Drawing.Point(3, 86);
            lvDuplicates.Name = "lvDuplicates";
            lvDuplicates.Size = new System.Drawing.Size(493, 211);
            lvDuplicates.SmallImageList = imglsMain;
            lvDuplicates.TabIndex = 6;
            lvDuplicates.UseCompatibleStateImageBehavior = false;
            lvDuplicates.View = View.Details;
            lvDuplicates.SelectedIndexChanged += lvDuplicates_SelectedIndexChanged;
            lvDuplicates.DoubleClick += lvDuplicates_DoubleClick;
            // 
            // chKey
            // 
            chKey.Text = "Key";
            chKey.Width = 75;
            // 
            // chName
            // 
            chName.Text = "Name";
            chName.Width = 180;
            // 
            // chSimilarity
            // 
            chSimilarity.Text = "Similarity";
            chSimilarity.TextAlign = HorizontalAlignment.Right;
            chSimilarity.Width = 75;
            // 
            // imglsMain
            // 
            imglsMain.ColorDepth = ColorDepth.Depth8Bit;
            imglsMain.ImageSize = new System.Drawing.Size(16, 16);
            imglsMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // nudThreshold
            // 
            nudThreshold.Location = new System.Drawing.Point(100, 57);
            nudThreshold.Name = "nudThreshold";
            nudThreshold.Size = new System.Drawing.Size(40, 23);
            nudThreshold.TabIndex = 4;
            nudThreshold.TextAlign = HorizontalAlignment.Right;
            nudThreshold.Value = new decimal(new int[] { 85, 0, 0, 0 });
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(3, 59);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(62, 15);
            label2.TabIndex = 3;
            label2.Text = "&Threshold:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(146, 59);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(17, 15);
            label3.TabIndex = 5;
            label3.Text = "%";
            // 
            // PageFindDuplicates
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(label3);
            Controls.Add(nudThreshold);
            Controls.Add(lvDuplicates);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(dnTarget);
            Controls.Add(tsMain2);
            Name = "PageFindDuplicates";
            Size = new System.Drawing.Size(500, 300);
            Controls.SetChildIndex(tsMain2, 0);
            Controls.SetChildIndex(dnTarget, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(lvDuplicates, 0);
            Controls.SetChildIndex(nudThreshold, 0);
            Controls.SetChildIndex(label3, 0);
            tsMain2.ResumeLayout(false);
            tsMain2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudThreshold).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
