/*
 * Shows a list of copy messages between datasets and turns the user's picks into navigation and
 * sync requests for the host. SetUp must run first: it stores the loaded dataset and the messages,
 * sets up how the five list columns are filled, and calls ShowData to fill the list. Each change
 * of selection refreshes the detail fields below the list and then the toolbar buttons. The
 * toolbar buttons, a double-click and the four DisplayNav fields all end in NavRequested or
 * SyncRequested; the page changes no dataset itself.
 */
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages
{
    /// <summary>
    /// Lists the messages from a copy between datasets. Navigation and sync go out through
    /// NavRequested and SyncRequested for the host to act on.
    /// </summary>
    internal class PageCopyMessageList : PageDatasetTab
    {
        private IContainer components;
        private readonly BetterImageList m_bimglsMain;

        private ToolStrip tsMain2;
        private ToolStripButton tsbuSync;
        private ToolStripButton tsbuGoToSource;
        private Label laInfo;
        private BetterListView lvMessages;
        private ColumnHeader chSourceDataset;
        private ColumnHeader chSourceItem;
        private ColumnHeader chText;
        private ImageList imglsMain;
        private DisplayNav dnSourceDataset;
        private DisplayNav dnSourceItem;
        private TextBox txText;
        private Label label1;
        private Label label2;
        private Label label3;
        private ColumnHeader chTargetDataset;
        private ColumnHeader chTargetItem;
        private DisplayNav dnTargetDataset;
        private DisplayNav dnTargetItem;
        private Label label4;
        private Label label5;
        private ToolStripButton tsbuGoToTarget;

        public PageCopyMessageList()
        {
            InitializeComponent();

            // Code sets these four column widths to 120 after InitializeComponent, while the text
            // column keeps its designer width of 249.
            chSourceDataset.Width = 120;
            chSourceItem.Width = 120;
            chTargetDataset.Width = 120;
            chTargetItem.Width = 120;
            // tsMain2 is hidden in the designer, so its buttons reach the user only through this
            // merge.
            base.MergeToolStrip(tsMain2);

            // Wraps imglsMain, which the list view uses for both small and large icons. DPI
            // scaling works on this wrapper.
            m_bimglsMain = new BetterImageList(imglsMain, null!);
            UiUtils.LoadImageList_CommonItems(m_bimglsMain);
        }



        /// <summary>
        /// Its Dataset supplies the page identifier in SetUp, and RefreshUI compares each message's
        /// source against it to enable Sync.
        /// </summary>
        private LoadedDataset m_lds = null!;
        /// <summary>
        /// Kept so that ShowData can rebuild the whole list from it at any time.
        /// </summary>
        private IReadOnlyList<CopyMessage> m_msgs = null!;

        /// <summary>
        /// Call this before the page is shown. ShowData and RefreshUI read m_msgs and m_lds, which
        /// stay unset until then.
        /// </summary>
        internal void SetUp(LoadedDataset lds, string strTitle, string strInformation, IReadOnlyList<CopyMessage> msgs)
        {
            m_lds = lds;
            m_msgs = msgs;

            // Each call takes a fresh identifier from the dataset.
            base.SetUp(

                m_lds.Dataset.GetNewIdentifier(),
                "Messages: " + strTitle);
            base.ImageKey = "MessageList";

            laInfo.Text = strInformation;
            // Every message maps to the same fixed "Message" string, and the other arguments are
            // left null.
            this.lvMessages.PrepareForEntities<CopyMessage>(
                null,
                msg => "Message",
                null,
                null,
                null);
            this.lvMessages.SetColumnDetails<CopyMessage>(
                this.chSourceDataset,
                msg => UiUtils.DatasetToDisplay(msg.SourceDataset),
                null,
                true,
                false);
            // Element items get the full element display and any other item the generic one.
            // ShowData_Selected uses the same choice, so change both together.
            this.lvMessages.SetColumnDetails<CopyMessage>(
                this.chSourceItem,
                msg => msg.SourceItem is Element e ? UiUtils.ElementToDisplay(e, true, true, true) : UiUtils.ItemToDisplay(msg.SourceItem),
                null,
                true,
                false);
            this.lvMessages.SetColumnDetails<CopyMessage>(
                this.chTargetDataset,
                msg => UiUtils.DatasetToDisplay(msg.TargetDataset),
                null,
                true,
                false);
            this.lvMessages.SetColumnDetails<CopyMessage>(
                this.chTargetItem,
                msg => msg.TargetItem is Element e ? UiUtils.ElementToDisplay(e, true, true, true) : UiUtils.ItemToDisplay(msg.TargetItem),
                null,
                true,
                false);
            // The text column differs from the four columns above only in its last argument, which
            // is true here.
            this.lvMessages.SetColumnDetails<CopyMessage>(
                this.chText,
                msg => msg.FullText,
                null,
                true,
                true);

            // Fills the list at once; nothing is selected yet, so the detail fields start empty.
            ShowData();
        }



        /// <summary>
        /// Raised with a dataset and either an element or null, from the Go to target button and
        /// the two dataset fields.
        /// </summary>
        internal event DatasetEventHandler? NavRequested;

        /// <summary>
        /// A null element asks for the dataset itself, with no item selected.
        /// </summary>
        private void RaiseNavRequested(
            Dataset ds,
            Element? e)
        {
            // With no subscriber the request is dropped without effect.
            NavRequested?.Invoke(this, new DatasetEventArgs(ds, e));
        }

        /// <summary>
        /// Raised from the Sync button, carrying the element the host should find.
        /// </summary>
        internal event ElementEventHandler? SyncRequested;

        private void RaiseSyncRequested(Element e)
        {
            SyncRequested?.Invoke(this, new ElementEventArgs(e));
        }



        /// <summary>
        /// Scales the shared image wrapper and the list view in addition to what the base page
        /// scales.
        /// </summary>
        internal override void ProcessDpiScaling(DpiScaler dpisc)
        {
            base.ProcessDpiScaling(dpisc);
            dpisc.ScaleImageList(m_bimglsMain);
            dpisc.ScaleListView(this.lvMessages);
        }



        protected internal override void ShowData()
        {
            // BeginUpdate and EndUpdate keep the list from redrawing once per added message.
            this.lvMessages.BeginUpdate();
            // The list is cleared and refilled in full from m_msgs, so an empty collection leaves
            // an empty list.
            this.lvMessages.ClearEntities();
            this.lvMessages.AddEntities(m_msgs);
            this.lvMessages.EndUpdate();

            // This runs after the refill so the detail fields match whatever selection remains.
            ShowData_Selected();

            // The base page's ShowData runs only after this page's own list and details are
            // filled.
            base.ShowData();
        }

        private void ShowData_Selected()
        {
            var msg = GetSelectedMessage();
            // With no selection, all five detail fields are cleared.
            if (msg == null)
            {
                dnSourceDataset.Text = string.Empty;
                dnSourceItem.Text = string.Empty;
                dnTargetDataset.Text = string.Empty;
                dnTargetItem.Text = string.Empty;
                txText.Text = string.Empty;
            }
            else
            {
                // A selected message fills all five fields, picking the display for each item as
                // the list columns do.
                dnSourceDataset.Text = UiUtils.DatasetToDisplay(msg.SourceDataset);
                dnSourceItem.Text = msg.SourceItem is Element e ? UiUtils.ElementToDisplay(e, true, true, true) : UiUtils.ItemToDisplay(msg.SourceItem);
                dnTargetDataset.Text = UiUtils.DatasetToDisplay(msg.TargetDataset);
                dnTargetItem.Text = msg.TargetItem is Element e2 ? UiUtils.ElementToDisplay(e2, true, true, true) : UiUtils.ItemToDisplay(msg.TargetItem);
                txText.Text = msg.FullText;
            }
        }

        protected internal override void RefreshUI()
        {
            // This reads m_lds, so it depends on SetUp having run. For example, a message copied
            // from another dataset disables Sync even when its item is set.
            var msg = GetSelectedMessage();

            // Sync is offered only when the message's source is this page's own dataset.
            this.tsbuSync.Enabled = msg != null && msg.SourceDataset == m_lds.Dataset;
            // These buttons are enabled for any non-null item. Their click handlers still act only
            // on an Element.
            this.tsbuGoToSource.Enabled =
                msg != null && msg.SourceItem != null;
            // Go to target follows the same rule for the target side.
            this.tsbuGoToTarget.Enabled =
               msg != null && msg.TargetItem != null;
        }



        private CopyMessage? GetSelectedMessage()
        {
            // MultiSelect is off, so this is the single selected message, or null when none is
            // selected.
            return this.lvMessages.GetSelectedEntity<CopyMessage>();
        }



        private void lvMessages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The detail fields are refreshed before the button states.
            ShowData_Selected();
            // RefreshUI runs second and reads the same selection again.
            RefreshUI();
        }

        private void lvMessages_DoubleClick(object sender, EventArgs e)
        {
            // Routing through the button means a double-click does nothing while Go to source is
            // disabled, because PerformClick fires only for an enabled item.
            tsbuGoToSource.PerformClick();
        }

        private void tsbuSync_Click(object sender, EventArgs e)
        {
            // Only an Element raises SyncRequested; anything else returns with no effect.
            if (GetSelectedMessage().Item is not Element sel) return;

            RaiseSyncRequested(sel);
        }

        private void tsbuGoTo_Click(object sender, EventArgs e)
        {
            var msg = GetSelectedMessage();
            // A request goes out only when there is a dataset and the item is an Element.
            if (msg.Dataset == null || msg.Item is not Element) return;

            RaiseNavRequested(msg.Dataset, (Element)msg.Item);
        }

        private void tsbuGoToTarget_Click(object sender, EventArgs e)
        {
            var msg = GetSelectedMessage();
            // Only Element targets can be navigated to. Other item kinds are ignored.
            if (msg?.TargetDataset == null || msg.TargetItem is not Element) return;

            // The check above means TargetItem is an Element at this point.
            RaiseNavRequested(msg.TargetDataset, (Element)msg.TargetItem);
        }

        private void dnSourceDataset_NavRequested(object sender, EventArgs e)
        {
            var cm = GetSelectedMessage();
            // No selection or no source dataset means there is nothing to navigate to.
            if (cm?.SourceDataset == null) return;

            // Null asks the host for the source dataset itself.
            RaiseNavRequested(cm.SourceDataset, null);
        }

        private void dnSourceItem_NavRequested(object sender, EventArgs e)
        {
            // Routing through the button applies its enabled state and its click handler to the
            // source item field as well.
            tsbuGoToSource.PerformClick();
        }

        private void dnTargetDataset_NavRequested(object sender, EventArgs e)
        {
            var cm = GetSelectedMessage();
            if (cm?.TargetDataset == null) return;

            // Null asks the host for the target dataset itself.
            RaiseNavRequested(cm.TargetDataset, null);
        }

        private void dnTargetItem_NavRequested(object sender, EventArgs e)
        {
            // Same routing as the source item field, through Go to target.
            tsbuGoToTarget.PerformClick();
        }



        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created parts, so it is disposed only on an explicit
            // dispose.
            if (disposing && (components != null))
            {
                // components owns imglsMain.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list view is anchored on all four sides and grows with the page, while the labels
        /// and detail fields are anchored to the bottom. They stay stacked below the list from y
        /// 208 to 324, with the text box last. Each SetChildIndex call moves a control to index 0,
        /// so label3, the last one moved, ends up in front.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsMain2 = new System.Windows.Forms.ToolStrip();
            this.tsbuSync = new System.Windows.Forms.ToolStripButton();
            this.tsbuGoToSource = new System.Windows.Forms.ToolStripButton();
            this.laInfo = new System.Windows.Forms.Label();
            this.lvMessages = new Eldevia.Basics.WinForms.Controls.BetterListView();
            this.chSourceDataset = new System.Windows.Forms.ColumnHeader();
            this.chSourceItem = new System.Windows.Forms.ColumnHeader();
            this.chTargetDataset = new System.Windows.Forms.ColumnHeader();
            this.chTargetItem = new System.Windows.Forms.ColumnHeader();
            this.chText = new System.Windows.Forms.ColumnHeader();
            this.imglsMain = new System.Windows.Forms.ImageList(this.components);
            this.dnSourceDataset = new Eldevia.Basics.WinForms.Controls.DisplayNav();
            this.dnSourceItem = new Eldevia.Basics.WinForms.Controls.DisplayNav();
            this.txText = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dnTargetDataset = new Eldevia.Basics.WinForms.Controls.DisplayNav();
            this.dnTargetItem = new Eldevia.Basics.WinForms.Controls.DisplayNav();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tsbuGoToTarget = new System.Windows.Forms.ToolStripButton();
            this.tsMain2.SuspendLayout();
            this.SuspendLayout();
            // tsMain2
            this.tsMain2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbuSync,
            this.tsbuGoToSource,
            this.tsbuGoToTarget});
            this.tsMain2.Location = new System.Drawing.Point(0, 25);
            this.tsMain2.Name = "tsMain2";
            this.tsMain2.Size = new System.Drawing.Size(500, 25);
            this.tsMain2.TabIndex = 2;
            this.tsMain2.Visible = false;
            // tsbuSync
            this.tsbuSync.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuSync.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Sync;
            this.tsbuSync.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuSync.Name = "tsbuSync";
            this.tsbuSync.Size = new System.Drawing.Size(23, 22);
            this.tsbuSync.ToolTipText = "Find the selected source item in the tree or list";
            this.tsbuSync.Click += new System.EventHandler(this.tsbuSync_Click);
            // tsbuGoToSource
            this.tsbuGoToSource.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuGoToSource.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
            this.tsbuGoToSource.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuGoToSource.Name = "tsbuGoToSource";
            this.tsbuGoToSource.Size = new System.Drawing.Size(23, 22);
            this.tsbuGoToSource.ToolTipText = "Go to the selected source item";
            this.tsbuGoToSource.Click += new System.EventHandler(this.tsbuGoTo_Click);
            // laInfo
            this.laInfo.AutoSize = true;
            this.laInfo.Location = new System.Drawing.Point(3, 25);
            this.laInfo.Name = "laInfo";
            this.laInfo.Size = new System.Drawing.Size(45, 15);
            this.laInfo.TabIndex = 1;
            this.laInfo.Text = "(laInfo)";
            // lvMessages
            this.lvMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chSourceDataset,
            this.chSourceItem,
            this.chTargetDataset,
            this.chTargetItem,
            this.chText});
            this.lvMessages.FullRowSelect = true;
            this.lvMessages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvMessages.LargeImageList = this.imglsMain;
            this.lvMessages.Location = new System.Drawing.Point(3, 43);
            this.lvMessages.MultiSelect = false;
            this.lvMessages.Name = "lvMessages";
            this.lvMessages.Size = new System.Drawing.Size(494, 159);
            this.lvMessages.SmallImageList = this.imglsMain;
            this.lvMessages.TabIndex = 2;
            this.lvMessages.UseCompatibleStateImageBehavior = false;
            this.lvMessages.View = System.Windows.Forms.View.Details;
            this.lvMessages.SelectedIndexChanged += new System.EventHandler(this.lvMessages_SelectedIndexChanged);
            this.lvMessages.DoubleClick += new System.EventHandler(this.lvMessages_DoubleClick);
            // chSourceDataset
            this.chSourceDataset.Text = "Source dataset";
            this.chSourceDataset.Width = 120;
            // chSourceItem
            this.chSourceItem.Text = "Source item";
            this.chSourceItem.Width = 120;
            // chTargetDataset
            this.chTargetDataset.Text = "Target dataset";
            this.chTargetDataset.Width = 120;
            // chTargetItem
            this.chTargetItem.Text = "Target item";
            this.chTargetItem.Width = 120;
            // chText
            this.chText.Text = "Text";
            this.chText.Width = 249;
            // imglsMain
            this.imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imglsMain.ImageSize = new System.Drawing.Size(16, 16);
            this.imglsMain.TransparentColor = System.Drawing.Color.Transparent;
            // dnSourceDataset
            this.dnSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dnSourceDataset.Location = new System.Drawing.Point(97, 208);
            this.dnSourceDataset.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dnSourceDataset.Name = "dnSourceDataset";
            this.dnSourceDataset.Size = new System.Drawing.Size(399, 23);
            this.dnSourceDataset.TabIndex = 4;
            this.dnSourceDataset.NavRequested += new System.EventHandler(this.dnSourceDataset_NavRequested);
            // dnSourceItem
            this.dnSourceItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dnSourceItem.Location = new System.Drawing.Point(97, 237);
            this.dnSourceItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dnSourceItem.Name = "dnSourceItem";
            this.dnSourceItem.Size = new System.Drawing.Size(399, 23);
            this.dnSourceItem.TabIndex = 6;
            this.dnSourceItem.NavRequested += new System.EventHandler(this.dnSourceItem_NavRequested);
            // txText
            this.txText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txText.Location = new System.Drawing.Point(97, 324);
            this.txText.Name = "txText";
            this.txText.ReadOnly = true;
            this.txText.Size = new System.Drawing.Size(399, 23);
            this.txText.TabIndex = 8;
            // label1
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 211);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "Source dataset:";
            // label2
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 240);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 15);
            this.label2.TabIndex = 5;
            this.label2.Text = "Source item:";
            // label3
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 327);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 15);
            this.label3.TabIndex = 7;
            this.label3.Text = "Text:";
            // dnTargetDataset
            this.dnTargetDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dnTargetDataset.Location = new System.Drawing.Point(97, 266);
            this.dnTargetDataset.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dnTargetDataset.Name = "dnTargetDataset";
            this.dnTargetDataset.Size = new System.Drawing.Size(399, 23);
            this.dnTargetDataset.TabIndex = 4;
            this.dnTargetDataset.NavRequested += new System.EventHandler(this.dnTargetDataset_NavRequested);
            // dnTargetItem
            this.dnTargetItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dnTargetItem.Location = new System.Drawing.Point(97, 295);
            this.dnTargetItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dnTargetItem.Name = "dnTargetItem";
            this.dnTargetItem.Size = new System.Drawing.Size(399, 23);
            this.dnTargetItem.TabIndex = 6;
            this.dnTargetItem.NavRequested += new System.EventHandler(this.dnTargetItem_NavRequested);
            // label4
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 269);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 15);
            this.label4.TabIndex = 3;
            this.label4.Text = "Target dataset:";
            // label5
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 298);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 15);
            this.label5.TabIndex = 5;
            this.label5.Text = "Target item:";
            // tsbuGoToTarget
            this.tsbuGoToTarget.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuGoToTarget.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
            this.tsbuGoToTarget.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuGoToTarget.Name = "tsbuGoToTarget";
            this.tsbuGoToTarget.Size = new System.Drawing.Size(23, 22);
            this.tsbuGoToTarget.ToolTipText = "Go to the selected target item";
            this.tsbuGoToTarget.Click += new System.EventHandler(this.tsbuGoToTarget_Click);
            // PageCopyMessageList
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txText);
            this.Controls.Add(this.dnTargetItem);
            this.Controls.Add(this.dnSourceItem);
            this.Controls.Add(this.dnTargetDataset);
            this.Controls.Add(this.dnSourceDataset);
            this.Controls.Add(this.lvMessages);
            this.Controls.Add(this.laInfo);
            this.Controls.Add(this.tsMain2);
            this.Name = "PageCopyMessageList";
            this.Size = new System.Drawing.Size(500, 350);
            this.Controls.SetChildIndex(this.tsMain2, 0);
            this.Controls.SetChildIndex(this.laInfo, 0);
            this.Controls.SetChildIndex(this.lvMessages, 0);
            this.Controls.SetChildIndex(this.dnSourceDataset, 0);
            this.Controls.SetChildIndex(this.dnTargetDataset, 0);
            this.Controls.SetChildIndex(this.dnSourceItem, 0);
            this.Controls.SetChildIndex(this.dnTargetItem, 0);
            this.Controls.SetChildIndex(this.txText, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.tsMain2.ResumeLayout(false);
            this.tsMain2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
