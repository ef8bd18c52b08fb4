/*
 * Provides a corpus tab that searches documents for a text, shows the matches as a tree grouped by
 * document, and acts on them. SetUp must run once after construction, since ShowData and RefreshUI
 * read the corpus it stores. DoSearch replaces the shared result set m_srs, and ShowData rebuilds
 * the whole tree from it. RefreshUI then enables toolbar buttons from the selection and from
 * whether results exist. Opening and syncing documents is left to the host through the three
 * events. Saving, exporting and replacing all work on the stored results rather than the tree.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Dialogs;
using Eldevia.LogosLink.Desktop.Properties;
using Eldevia.LogosLink.TeamEngine;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;
using BetterEnums = Eldevia.LogosLink.CorpusEngine.BetterEnums;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
    /// <summary>
    /// The tab key, title and the ShowData chain come from PageDatasetTab. This class's ShowData
    /// calls the base version last, after the tree has been rebuilt.
    /// </summary>
    internal class PageSearchAndReplace : PageDatasetTab
    {
        public PageSearchAndReplace()
        {
            InitializeComponent();

            // The wrapper around imglsMain is filled here and scaled later in ProcessDpiScaling.
            // imglsMain is also the results tree's ImageList, so tree items find their image keys
            // through it.
            m_bimglsMain = new BetterImageList(imglsMain, null);
            UiUtils.LoadImageList_TreeFolders(m_bimglsMain);
            UiUtils.LoadImageList_Corpus(m_bimglsMain);

            FocusOnShown = txText;
        }

        /// <summary>
        /// Must be called before the page is shown. ShowData at the end of this method already
        /// reads m_lcor.CorpusWindow, so the corpus is stored before it.
        /// </summary>
        internal void SetUp(LoadedCorpus lcor)
        {
            // Set up base tab (which among others defines the key)
            SetUp(lcor.Corpus.GetNewIdentifier(), MakeNumberedTitle(lcor, "Search and Replace"));
            ImageKey = "SearchAndReplace";

            // Set up search and replace processor engine
            m_lcor = lcor;

            // Set up multi-enum pickers
            mepkSearchIn.SetUp(new Func<DocumentSearchProperties, string>(
                dsp => BetterEnums.DocumentSearchPropertiesEnum.AllItems[dsp].Text),
                new Func<DocumentSearchProperties, bool>(
                dsp => dsp != DocumentSearchProperties.None && dsp != DocumentSearchProperties.All));
            // The picker lists every part except None and All. The initial selection searches
            // titles and text content.
            mepkSearchIn.SetFlagsComboEnumSelection<DocumentSearchProperties>(DocumentSearchProperties.Title | DocumentSearchProperties.Content);

            // Set up tree
            tvResults.PrepareForEntities<SearchResultTreeItem>
                (null,
                item => item.Display,
                item => item.ImageKey,
                null,
                null,
                null
                );

            // Prepare and show
            ShowResultsInfo(string.Empty);
            // m_srs is still null here, so this only clears the tree and the info text.
            ShowData();
        }

        /// <summary>
        /// Raised by the sync button with the selected document. A match node passes its parent
        /// document.
        /// </summary>
        internal event ElementEventHandler SyncRequested;
        /// <summary>
        /// Raised by the properties button or a double-click when a document node is selected.
        /// </summary>
        internal event ElementEventHandler NavRequested;
        /// <summary>
        /// Raised instead of NavRequested when a match node is selected. It carries the document,
        /// the matched part and its range.
        /// </summary>
        internal event SearchResultEventHandler SearchResultNavRequested;

        //===========================================================

        internal override void ProcessDpiScaling(DpiScaler dpisc)
        {
            base.ProcessDpiScaling(dpisc);
            // The images loaded into m_bimglsMain in the constructor are scaled here together with
            // the base controls.
            dpisc.ScaleImageList(m_bimglsMain);
        }

        //===========================================================

        private record SearchResultTreeItem
        {
            /// <summary>
            /// Leave sr null for a document node.
            /// </summary>
            internal SearchResultTreeItem(Document doc, ElementSearchResult<Document, DocumentSearchProperties> sr = null)
            {
                m_doc = doc;
                m_sr = sr;
            }

            /// <summary>
            /// Set on both kinds of node, so a match node reports the same document as its parent.
            /// </summary>
            internal Document Document { get { return m_doc; } }
            internal ElementSearchResult<Document, DocumentSearchProperties> SearchResult { get { return m_sr; } }

            internal string Display
            {
                get
                {
                    // A match node shows the part's label text, a colon and the excerpt. A
                    // document node uses the shared document display text.
                    if (SearchResult == null)
                        return UiUtils.DocumentToDisplay(Document);
                    else
                        return $"{BetterEnums.DocumentSearchPropertiesEnum.AllItems[SearchResult.Property].Text}: {SearchResult.Excerpt}";
                }
            }

            internal string ImageKey
            {
                get
                {
                    // The two keys let document nodes and match nodes show different images.
                    if (SearchResult == null)
                        return "Document";
                    else
                        return "Default";
                }
            }

            /// <summary>
            /// As record fields, these two values decide equality between items.
            /// </summary>
            private readonly Document m_doc;
            private readonly ElementSearchResult<Document, DocumentSearchProperties> m_sr;
        }
        
        //===========================================================

        private void DoSearch()
        {
            // Every exit path, including a failed search, ends this operation in the finally
            // block.
            m_lcor.CorpusWindow.BeginLongOperation("Searching...");
            // The options are read from the check boxes and the picker at the moment of the
            // search. Later changes to the controls do not affect the stored results.
            DocumentSearchOptions so = new DocumentSearchOptions();
            so.Properties = mepkSearchIn.GetFlagsComboEnumSelection<DocumentSearchProperties>();
            so.CaseSensitive = chkCaseSensitive.Checked;
            so.WholeWord = chkWholeWord.Checked;
            so.IgnoreDiacritics = chkIgnoreDiacritics.Checked;
            try
            {
                // Only a successful search replaces m_srs. On failure the previous results and
                // tree stay as they were, and the finally block still ends the long operation
                // despite the return.
                m_srs = m_lcor.Corpus.SearchDocuments(txText.Text, so);
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException("Search", "The search operation could not be completed.", ex);
                return;
            }
            finally
            {
                m_lcor.CorpusWindow.EndLongOperation();
            }

            // The tree is rebuilt only after a successful search. This runs after
            // EndLongOperation, and ShowData starts its own long operation.
            ShowData();
        }

        /// <summary>
        /// Runs on every text change and tree selection change, so button states follow the text
        /// box and the selection.
        /// </summary>
        protected internal override void RefreshUI()
        {
            Document selectedDoc = GetSelectedDocument();

            // An empty text disables the button, which also makes Enter in the text box do
            // nothing.
            tsbuSearch.Enabled = txText.Text.Length > 0;
            tsbuSync.Enabled = selectedDoc != null;
            tsbuProperties.Enabled = selectedDoc != null;
            // The save, export and replace handlers read m_srs without checking it for null.
            // Keeping these buttons disabled until a search succeeds is what guards them.
            tsbuSaveAsCollection.Enabled = m_srs != null;
            tsbuExportResults.Enabled = m_srs != null;
            // Replace also requires write access to the corpus.
            tsbuReplace.Enabled = m_srs != null && m_lcor.CanWrite;
        }

        /// <summary>
        /// Clears and refills the whole tree from m_srs. BeginUpdate and EndUpdate hold back
        /// redrawing while nodes are added.
        /// </summary>
        protected internal override void ShowData()
        {
            // Fill result tree
            m_lcor.CorpusWindow.BeginLongOperation("Showing...");
            tvResults.BeginUpdate();
            tvResults.ClearNodes();

            // Example: three matches in the document with Id 7 and one in the document with Id 2.
            // This gives the Id 2 node first with one child, then the Id 7 node with three
            // children, and the counts 2 and 4. The grouping query is deferred, so it runs once
            // for the foreach and again for Count.
            if (m_srs != null)
            {
                // Group by document
                var grpsres = from sr in m_srs group sr by sr.Element into grp orderby grp.Key.Id ascending select grp;

                foreach (var grp in grpsres)
                {
                    // A parent node holds an item with no search result. Display, ImageKey and
                    // tsbuProperties_Click use that null to tell a document node from a match
                    // node.
                    TreeNode n = tvResults.AddEntity(new SearchResultTreeItem(grp.Key), null);
                    // Child order within a document follows the order of the matches in m_srs.
                    tvResults.AddEntities(
                        from sr in grp select new SearchResultTreeItem(grp.Key, sr),
                        n
                        );
                    // Each document is expanded so all of its matches are visible at once.
                    n.Expand();
                }

                // The first count is the number of groups, i.e. distinct documents. The second is
                // the total number of matches.
                ShowResultsInfo($"{DataConversion.Int32ToTextCount(grpsres.Count(), "document", "documents")}, {DataConversion.Int32ToTextCount(m_srs.Count(), "occurrence", "occurrences")}");
            }
            else
                ShowResultsInfo(string.Empty);
            tvResults.EndUpdate();

            // Ends the operation started at the top before the base class takes over.
            m_lcor.CorpusWindow.EndLongOperation();

            // Remaining
            base.ShowData();
        }


        private void ShowResultsInfo(string strText)
        {
            tslaInfo.Text = strText;
        }

        /// <summary>
        /// Used by RefreshUI and the sync and properties handlers. It works for both node kinds.
        /// </summary>
        private Document GetSelectedDocument()
        {
            SearchResultTreeItem srti = tvResults.GetSelectedEntity<SearchResultTreeItem>();
            // Returns null when nothing is selected. A match node also returns its document.
            return srti?.Document;
        }

        /// <summary>
        /// Returns null both when nothing is selected and when a document node is selected. Callers
        /// must check GetSelectedDocument to tell these two cases apart.
        /// </summary>
        private ElementSearchResult<Document, DocumentSearchProperties> GetSelectedSearchResult()
        {
            SearchResultTreeItem srti = tvResults.GetSelectedEntity<SearchResultTreeItem>();
            return srti?.SearchResult;
        }

        //===========================================================

        private void txText_TextChanged(object sender, EventArgs e)
        {
            // Enables the search button as soon as the box has any text.
            RefreshUI();
        }

        private void txText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Goes through the button so that an empty text, which disables it, makes Enter do
                // nothing as well.
                tsbuSearch.PerformClick();
                e.Handled = true;
                // Stops the Enter key from also reaching the text box after the search has run.
                e.SuppressKeyPress = true;
            }
        }

        private void tsbuSearch_Click(object sender, EventArgs e)
        {
            DoSearch();
        }

        private void tvResults_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Sync and properties depend on having a selection, so they are re-evaluated here.
            RefreshUI();
        }

        /// <summary>
        /// Automatic collapse and expand on double-click is turned off in the designer, so a
        /// double-click only opens the selection.
        /// </summary>
        private void tvResults_DoubleClick(object sender, EventArgs e)
        {
            // PerformClick does nothing while the button is disabled, so double-clicking with
            // nothing selected sends no request.
            tsbuProperties.PerformClick();
        }

        private void tsbuSync_Click(object sender, EventArgs e)
        {
            Document selectedDoc = GetSelectedDocument();
            // From the toolbar this runs only while the button is enabled, that is, with a
            // selection, so selectedDoc is then non-null.
            SyncRequested?.Invoke(this, new ElementEventArgs(selectedDoc));
        }

        private void tsbuProperties_Click(object sender, EventArgs e)
        {
            ElementSearchResult<Document, DocumentSearchProperties> selectedSr = GetSelectedSearchResult();
            // Read for both cases but used only for a document node.
            Document selectedDoc = GetSelectedDocument();
            // A match node opens the document at the matched part and range. A document node opens
            // the document itself.
            if (selectedSr != null)
                SearchResultNavRequested?.Invoke(this, new SearchResultEventArgs(selectedSr.Element, selectedSr.Property, selectedSr.Range));
            else
                NavRequested?.Invoke(this, new ElementEventArgs(selectedDoc));
        }

        /// <summary>
        /// A document that matched several times is added once, because Distinct is applied to the
        /// documents before they are added.
        /// </summary>
        private void tsbuSaveAsCollection_Click(object sender, EventArgs e)
        {
            // Create a manual collection
            ManualCollection mcol = m_lcor.CorpusWindow.DoCorpusCreateManualCollection();
            // Null means no collection was created, so nothing is added.
            if (mcol == null)
                return;

            // Insert all found documents
            mcol.AddDocuments(m_srs.Select(sr => sr.Element).Distinct());
        }

        /// <summary>
        /// Walks m_srs in its stored order rather than the tree's grouped and sorted order.
        /// </summary>
        private void tsbuExportResults_Click(object sender, EventArgs e)
        {
            StringBuilder strb = new StringBuilder();
            // Tab-separated with one line per occurrence, so a document repeats on each of its
            // matches.
            strb.AppendLine("Key\tSourceId\tTitle\tProperty\tRange");
            foreach (ElementSearchResult<Document, DocumentSearchProperties> sr in m_srs)
            {
                strb.AppendLine(
                    $"{sr.Element.Key}\t{sr.Element.SourceId}\t{sr.Element.Title}\t{BetterEnums.DocumentSearchPropertiesEnum.AllItems[sr.Property].Text}\t{sr.Range.AsSerialisable}");
            }

            // The text is handed to the export service with "Search Results" as its caption.
            ServiceFacade.ExportSaveText(m_lcor, "Search Results", strb.ToString());
        }

        /// <summary>
        /// After a successful replace this method neither runs the search again nor rebuilds the
        /// tree. The displayed excerpts still show the text from before the replace until the next
        /// search.
        /// </summary>
        private void tsbuReplace_Click(object sender, EventArgs e)
        {
            // The dialog starts with the search text and accepts 1 to 255 characters. Null means
            // the dialog was cancelled.
            string strNewText = CommonDialogs.GetDlgSimpleInputSingleLine("Replace", "Replace text", txText.Text, 1, 255);
            if (strNewText == null)
                return;

            // Every exit path, including a failed replace, ends this operation in the finally
            // block.
            m_lcor.CorpusWindow.BeginLongOperation("Replacing...");
            // The dialog returns before the long operation starts, so cancelling never begins or
            // ends one.
            try
            {
                // This replaces the occurrences stored by the last search, not a new search. If
                // the text, parts or options have changed since then, the replacement still uses
                // the old results.
                m_lcor.Corpus.ReplaceInDocuments(m_srs, strNewText);
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException("Replace", "The text could not be replaced.", ex);
                return;
            }
            finally
            {
                m_lcor.CorpusWindow.EndLongOperation();
            }
        }

        //===========================================================

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns imglsMain, because it was created with the container, so disposing
            // it also releases the image list.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tsResults = new ToolStrip();
            tsbuSync = new ToolStripButton();
            tsbuProperties = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            tsbuSaveAsCollection = new ToolStripButton();
            tsbuExportResults = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            tsbuReplace = new ToolStripButton();
            tslaInfo = new ToolStripLabel();
            txText = new TextBox();
            label1 = new Label();
            label2 = new Label();
            mepkSearchIn = new MultiEnumPicker();
            chkCaseSensitive = new CheckBox();
            chkWholeWord = new CheckBox();
            chkIgnoreDiacritics = new CheckBox();
            grpResults = new GroupBox();
            tvResults = new BetterTreeView();
            imglsMain = new ImageList(components);
            tsSearch = new ToolStrip();
            tsbuSearch = new ToolStripButton();
            tsResults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)mepkSearchIn.Properties).BeginInit();
            grpResults.SuspendLayout();
            tsSearch.SuspendLayout();
            SuspendLayout();
            // 
            // tsResults
            // 
            tsResults.GripStyle = ToolStripGripStyle.Hidden;
            tsResults.Items.AddRange(new ToolStripItem[] { tsbuSync, tsbuProperties, toolStripSeparator2, tsbuSaveAsCollection, tsbuExportResults, toolStripSeparator3, tsbuReplace, tslaInfo });
            tsResults.Location = new Point(3, 19);
            tsResults.Name = "tsResults";
            tsResults.Size = new Size(639, 25);
            tsResults.TabIndex = 0;
            // 
            // tsbuSync
            // 
            tsbuSync.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbuSync.Image = Resources.Sync;
            tsbuSync.ImageTransparentColor = Color.Magenta;
            tsbuSync.Name = "tsbuSync";
            tsbuSync.Size = new Size(23, 22);
            tsbuSync.ToolTipText = "Show the selected document in the corpus list or tree";
            tsbuSync.Click += tsbuSync_Click;
            // 
            // tsbuProperties
            // 
            tsbuProperties.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbuProperties.Image = Resources.Properties;
            tsbuProperties.ImageTransparentColor = Color.Magenta;
            tsbuProperties.Name = "tsbuProperties";
            tsbuProperties.Size = new Size(23, 22);
            tsbuProperties.ToolTipText = "Edit the selected document";
            tsbuProperties.Click += tsbuProperties_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 25);
            // 
            // tsbuSaveAsCollection
            // 
            tsbuSaveAsCollection.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbuSaveAsCollection.Image = Resources.ManualCollection_New;
            tsbuSaveAsCollection.ImageTransparentColor = Color.Magenta;
            tsbuSaveAsCollection.Name = "tsbuSaveAsCollection";
            tsbuSaveAsCollection.Size = new Size(23, 22);
            tsbuSaveAsCollection.ToolTipText = "Save the search results as a new manual collection";
            tsbuSaveAsCollection.Click += tsbuSaveAsCollection_Click;
            // 
            // tsbuExportResults
            // 
            tsbuExportResults.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbuExportResults.Image = Resources.Export;
            tsbuExportResults.ImageTransparentColor = Color.Magenta;
            tsbuExportResults.Name = "tsbuExportResults";
            tsbuExportResults.Size = new Size(23, 22);
            tsbuExportResults.ToolTipText = "Export the result list to a text file";
            tsbuExportResults.Click += tsbuExportResults_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(6, 25);
            // 
            // tsbuReplace
            // 
            tsbuReplace.Image = Resources.Replace;
            tsbuReplace.ImageTransparentColor = Color.Magenta;
            tsbuReplace.Name = "tsbuReplace";
            tsbuReplace.Size = new Size(77, 22);
            tsbuReplace.Text = "Replace...";
            tsbuReplace.ToolTipText = "Replace the found occurrences with a new text";
            tsbuReplace.Click += tsbuReplace_Click;
            // 
            // tslaInfo
            // 
            tslaInfo.Alignment = ToolStripItemAlignment.Right;
            tslaInfo.Name = "tslaInfo";
            tslaInfo.Size = new Size(54, 22);
            tslaInfo.Text = "(tslaInfo)";
            // 
            // txText
            // 
            txText.Location = new Point(40, 28);
            txText.Name = "txText";
            txText.Size = new Size(350, 23);
            txText.TabIndex = 2;
            txText.TextChanged += txText_TextChanged;
            txText.KeyDown += txText_KeyDown;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(3, 31);
            label1.Name = "label1";
            label1.Size = new Size(31, 15);
            label1.TabIndex = 1;
            label1.Text = "&Text:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(40, 59);
            label2.Name = "label2";
            label2.Size = new Size(58, 15);
            label2.TabIndex = 4;
            label2.Text = "Search &in:";
            // 
            // mepkSearchIn
            // 
            mepkSearchIn.Location = new Point(104, 57);
            mepkSearchIn.Name = "mepkSearchIn";
            mepkSearchIn.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            mepkSearchIn.Size = new Size(200, 20);
            mepkSearchIn.TabIndex = 5;
            // 
            // chkCaseSensitive
            // 
            chkCaseSensitive.AutoSize = true;
            chkCaseSensitive.Location = new Point(320, 58);
            chkCaseSensitive.Name = "chkCaseSensitive";
            chkCaseSensitive.Size = new Size(99, 19);
            chkCaseSensitive.TabIndex = 6;
            chkCaseSensitive.Text = "&Case sensitive";
            chkCaseSensitive.UseVisualStyleBackColor = true;
            // 
            // chkWholeWord
            // 
            chkWholeWord.AutoSize = true;
            chkWholeWord.Location = new Point(425, 58);
            chkWholeWord.Name = "chkWholeWord";
            chkWholeWord.Size = new Size(90, 19);
            chkWholeWord.TabIndex = 7;
            chkWholeWord.Text = "&Whole word";
            chkWholeWord.UseVisualStyleBackColor = true;
            // 
            // chkIgnoreDiacritics
            // 
            chkIgnoreDiacritics.AutoSize = true;
            chkIgnoreDiacritics.Location = new Point(521, 58);
            chkIgnoreDiacritics.Name = "chkIgnoreDiacritics";
            chkIgnoreDiacritics.Size = new Size(110, 19);
            chkIgnoreDiacritics.TabIndex = 8;
            chkIgnoreDiacritics.Text = "Ignore &diacritics";
            chkIgnoreDiacritics.UseVisualStyleBackColor = true;
            // 
            // grpResults
            // 
            grpResults.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grpResults.Controls.Add(tvResults);
            grpResults.Controls.Add(tsResults);
            grpResults.Location = new Point(3, 93);
            grpResults.Name = "grpResults";
            grpResults.Size = new Size(645, 204);
            grpResults.TabIndex = 0;
            grpResults.TabStop = false;
            grpResults.Text = "&Results";
            // 
            // tvResults
            // 
            tvResults.CollapseOrExpandOnDoubleClickMode = CollapseOrExpandOnDoubleClickMode.None;
            tvResults.Dock = DockStyle.Fill;
            tvResults.HideSelection = false;
            tvResults.ImageIndex = 0;
            tvResults.ImageList = imglsMain;
            tvResults.Location = new Point(3, 44);
            tvResults.Name = "tvResults";
            tvResults.SelectedImageIndex = 0;
            tvResults.Size = new Size(639, 157);
            tvResults.TabIndex = 1;
            tvResults.AfterSelect += tvResults_AfterSelect;
            tvResults.DoubleClick += tvResults_DoubleClick;
            // 
            // imglsMain
            // 
            imglsMain.ColorDepth = ColorDepth.Depth8Bit;
            imglsMain.ImageSize = new Size(16, 16);
            imglsMain.TransparentColor = Color.Transparent;
            // 
            // tsSearch
            // 
            tsSearch.Dock = DockStyle.None;
            tsSearch.GripStyle = ToolStripGripStyle.Hidden;
            tsSearch.Items.AddRange(new ToolStripItem[] { tsbuSearch });
            tsSearch.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            tsSearch.Location = new Point(393, 28);
            tsSearch.Name = "tsSearch";
            tsSearch.Size = new Size(24, 25);
            tsSearch.TabIndex = 3;
            // 
            // tsbuSearch
            // 
            tsbuSearch.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbuSearch.Image = Resources.Find;
            tsbuSearch.ImageTransparentColor = Color.Magenta;
            tsbuSearch.Name = "tsbuSearch";
            tsbuSearch.Size = new Size(22, 20);
            tsbuSearch.ToolTipText = "Search the text throughout corpus documents";
            tsbuSearch.Click += tsbuSearch_Click;
            // 
            // PageSearchAndReplace
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tsSearch);
            Controls.Add(grpResults);
            Controls.Add(chkIgnoreDiacritics);
            Controls.Add(chkWholeWord);
            Controls.Add(chkCaseSensitive);
            Controls.Add(mepkSearchIn);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(txText);
            Name = "PageSearchAndReplace";
            Size = new Size(651, 300);
            Controls.SetChildIndex(txText, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(mepkSearchIn, 0);
            Controls.SetChildIndex(chkCaseSensitive, 0);
            Controls.SetChildIndex(chkWholeWord, 0);
            Controls.SetChildIndex(chkIgnoreDiacritics, 0);
            Controls.SetChildIndex(grpResults, 0);
            Controls.SetChildIndex(tsSearch, 0);
            tsResults.ResumeLayout(false);
            tsResults.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)mepkSearchIn.Properties).EndInit();
            grpResults.ResumeLayout(false);
            grpResults.PerformLayout();
            tsSearch.ResumeLayout(false);
            tsSearch.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        /// <summary>
        /// Wraps imglsMain and is filled once in the constructor. It is scaled in
        /// ProcessDpiScaling.
        /// </summary>
        private readonly BetterImageList m_bimglsMain;

        /// <summary>
        /// Stored by SetUp. It gives access to the corpus, its window and write permission.
        /// </summary>
        private LoadedCorpus m_lcor = null;
        /// <summary>
        /// Null until the first successful search, and replaced as a whole by each later one. A
        /// failed search leaves it unchanged.
        /// </summary>
        private IEnumerable<ElementSearchResult<Document, DocumentSearchProperties>> m_srs = null;

        private System.ComponentModel.IContainer components;
        private ToolStrip tsResults;
        private ToolStripButton tsbuSync;
        private ToolStripButton tsbuProperties;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbuSaveAsCollection;
        private ToolStripButton tsbuExportResults;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tsbuReplace;
        private TextBox txText;
        private Label label1;
        private Label label2;
        private MultiEnumPicker mepkSearchIn;
        private CheckBox chkCaseSensitive;
        private CheckBox chkWholeWord;
        private CheckBox chkIgnoreDiacritics;
        private GroupBox grpResults;
        private BetterTreeView tvResults;
        private ToolStripLabel tslaInfo;
        private ImageList imglsMain;
        private ToolStrip tsSearch;
        private ToolStripButton tsbuSearch;
    }
}
